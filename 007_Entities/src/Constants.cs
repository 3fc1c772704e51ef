namespace Entities
{
    /// <summary>
    /// Codes shared by the documents.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Invoice condition as stored in the documents (mov_crecon): 1 credit, 2 cash.
        /// </summary>
        public enum InvoiceType
        {
            Credit = 1,
            Cash = 2
        }
    }
}
