using System;
using T = System.String;

namespace Entities.POS
{
    public class FiscalCommentStyle
    {
        public FiscalCommentStyle()
        {
        }

        /// <summary>
        /// The parameters share the property names, so this. is needed to assign the properties.
        /// </summary>
        public FiscalCommentStyle(T CommentStyle, T CommentStyleDescription)
        {
            this.CommentStyle = CommentStyle;
            this.CommentStyleDescription = CommentStyleDescription;
        }

        public T CommentStyle { get; set; }

        public T CommentStyleDescription { get; set; }

        /// <summary>
        /// These return binding member names, which must match the property names.
        /// </summary>
        public static T GetValueMember() => "CommentStyle";

        public static T GetDisplayMember() => "CommentStyleDescription";

    }
}
