namespace CustomLibrary
{
    /// <summary>
    /// A two-column row for GenericSearchForm.SetData: Campo0 is the value handed back, Campo1 what
    /// the list shows.
    /// </summary>
    public class f<T1, T2>
    {
        public f(T1 campo0, T2 campo1)
        {
            Campo0 = campo0;
            Campo1 = campo1;
        }

        public T1 Campo0 { get; set; }
        public T2 Campo1 { get; set; }
    }

    /// <summary>
    /// A three-column row for GenericSearchForm.SetData: Campo0 is the value handed back, Campo1 and
    /// Campo2 what the list shows.
    /// </summary>
    public class i<T1, T2, T3>
    {
        public i(T1 campo0, T2 campo1, T3 campo2)
        {
            Campo0 = campo0;
            Campo1 = campo1;
            Campo2 = campo2;
        }

        public T1 Campo0 { get; set; }
        public T2 Campo1 { get; set; }
        public T3 Campo2 { get; set; }
    }
}
