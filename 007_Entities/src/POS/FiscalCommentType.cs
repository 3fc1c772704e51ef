using System;

namespace Entities.POS
{
    /// <summary>
    /// Code and description pair for a comment type, with the property names used as value and
    /// display members.
    /// </summary>
    public class FiscalCommentType
    {
        public FiscalCommentType()
        {
        }

        public FiscalCommentType(string CommentType, string CommentTypeDescription)
        {
            this.CommentType = CommentType;
            this.CommentTypeDescription = CommentTypeDescription;
        }

        public string CommentType { get; set; }

        public string CommentTypeDescription { get; set; }

        public static string GetValueMember() => "CommentType";

        public static string GetDisplayMember() => "CommentTypeDescription";

    }
}
