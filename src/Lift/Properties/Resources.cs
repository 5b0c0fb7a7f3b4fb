/*
 * Supplies the images that forms request by name. Every property calls Blank, so each read builds
 * a separate new 16x16 Bitmap, and nothing is cached or shared. A caller can therefore dispose the
 * image it received without affecting any other control.
 */
using System.Drawing;

namespace Lift.Properties
{
    /// <summary>
    /// 程序的图片资源。原图不在项目文件中, 这里都是 16x16 的空白(透明)图片。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Returns a fresh instance on every call. Two reads of the same property give different
        /// objects, so comparing them by reference never finds them equal.
        /// </summary>
        static Image Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each getter allocates on every access, so reading one inside a loop creates a new bitmap
        /// on each pass.
        /// </summary>
        internal static Image delete { get { return Blank(); } }
        internal static Image Export { get { return Blank(); } }
        internal static Image Zoom { get { return Blank(); } }
        internal static Image Down { get { return Blank(); } }
        internal static Image Edit { get { return Blank(); } }
        internal static Image BtnOk { get { return Blank(); } }
        internal static Image BtnNok { get { return Blank(); } }
        internal static Image OK { get { return Blank(); } }
        internal static Image net1 { get { return Blank(); } }
        internal static Image Add { get { return Blank(); } }
        internal static Image Blackuser { get { return Blank(); } }
        internal static Image user { get { return Blank(); } }
        internal static Image Users { get { return Blank(); } }
        internal static Image Door1 { get { return Blank(); } }
        internal static Image Downloads { get { return Blank(); } }
        internal static Image help { get { return Blank(); } }
        internal static Image psw { get { return Blank(); } }
        internal static Image purge { get { return Blank(); } }
        internal static Image Ref { get { return Blank(); } }
        internal static Image IO { get { return Blank(); } }
        internal static Image 系统设置 { get { return Blank(); } }
        internal static Image Empty { get { return Blank(); } }
        internal static Image Start { get { return Blank(); } }
        internal static Image 支出管理 { get { return Blank(); } }
        internal static Image Pause { get { return Blank(); } }
        internal static Image sStart { get { return Blank(); } }
    }
}
