/*
 * Holds one badge's display settings and bitmap. Equality and hashing depend only on ImageSource,
 * so badges with the same image compare equal even if their text or flags differ.
 */
using RennoRio.Business;
using System;
using System.Drawing;

namespace NoteCaddy.Business
{
    public class Badge
    {
        public string Text { get; set; }
        public string ImageSource { get; set; }
        public bool ShowText { get; set; }
        public bool ShowImage { get; set; }
        public Bitmap Bitmap { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// The exact type check makes a subclass instance never equal a Badge.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Badge))
            {
                return false;
            }
            var i = (Badge)obj;
            return ImageSource == i.ImageSource;
        }
        public override int GetHashCode()
        {
            return ImageSource == null ? 0 : ImageSource.GetHashCode();
        }
    }
}
