using System;

namespace Entities.POS
{
    /// <summary>
    /// Code and description pair for a comment style, with the property names used as value and
    /// display members.
    /// </summary>
    public class FiscalCommentStyle
    {
        public FiscalCommentStyle()
        {
        }

        public FiscalCommentStyle(string CommentStyle, string CommentStyleDescription)
        {
            this.CommentStyle = CommentStyle;
            this.CommentStyleDescription = CommentStyleDescription;
        }

        public string CommentStyle { get; set; }

        public string CommentStyleDescription { get; set; }

        public static string GetValueMember() => "CommentStyle";

        public static string GetDisplayMember() => "CommentStyleDescription";

    }
}
