/*
 * Holds the size, colour depth, id and source file of one icon image, and gives icons a sort
 * order. Width and Height turn a 0 into 256. CompareTo sorts by width from smallest up, then by
 * bit depth from deepest down, then by id.
 */
using System;


// 使用Icons.GetIcons(fileName, true)获取文件中的图标名表
// 使用Icons.GetIcon(iconInfo)获取指定图标Bitmap


namespace IconTools
{
    #region Class IconInfo
    /// <summary>
    /// 类IconInfo,图标信息，实现IComparable接口:
    /// 通过IDE获取类图标存储在一个可执行文件(*.exe, *.dll, *.src)中。
    /// 一般称为资源。这个类IconInfo是一个包含图标名字和其他成员类,用于获取比较
    /// 以及排序
    /// 每个图标都是唯一的
    /// </summary>
    public class IconInfo : IComparable
    {
        string iconFile;
        private int width = 0;
        private int height = 0;
        string iconId;
        private int bitsPerPixel;
        public string IconFile { get => iconFile; internal set => iconFile = value; }

        /// <summary>
        /// 获取或设置图标Id，指向一个图标
        /// </summary>
        public string IconId { get => iconId; internal set => iconId = value; }

        /// <summary>
        /// 获取或设置图标宽度
        /// </summary>
        public int Width
        {
            get { return width; }
            internal set
            {
                // A width of 0 is stored as 256, so setting 0 makes ToString show "256x…". Any
                // other value, negatives included, is kept unchanged.
                if (value == 0)
                    width = 256;
                else
                    width = value;
            }
        }

        /// <summary>
        /// 返回或设置图标唯度
        /// </summary>
        public int Height
        {
            get { return height; }
            internal set
            {
                // Height follows the same rule: setting 0 stores 256.
                if (value == 0)
                    height = 256;
                else
                    height = value;
            }
        }

        /// <summary>
        /// 获取或设置图标色位数
        /// </summary>
        public int BitsPerPixel { get => bitsPerPixel; internal set => bitsPerPixel = value; }


        /// <summary>
        /// 重写ToString()显示图标尺寸
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Width comes first, then the char 'x', then Height, so a 48-wide, 32-high icon gives
            // "48x32".
            return Width.ToString() + 'x' + Height.ToString();
        }

        /// <summary>
        /// 重写ICoparable,实现ICompareTo()方法
        /// </summary>
        /// <param name="obj">需要比较的对象</param>
        /// <returns>-1, 0 or 1</returns>
        public int CompareTo(object obj)  // Implementing IComparable
        {
            // A null or non-IconInfo argument makes the as-cast yield null, so it ends in the
            // ArgumentException below.
            IconInfo iconInfo = obj as IconInfo;
            if (iconInfo != null)
            {
                int temp;
                temp = Width.CompareTo(iconInfo.Width);
                if (temp != 0)
                    return temp;

                // The operands are swapped, so at equal width a 32 bpp entry sorts before an 8 bpp
                // one.
                temp = iconInfo.BitsPerPixel.CompareTo(BitsPerPixel);
                if (temp != 0)
                    return temp;

                // Only entries equal in width and depth reach this line. They are ordered by a
                // culture-sensitive string compare of their ids.
                return IconId.CompareTo(iconInfo.IconId);
            }
            else
                throw new ArgumentException("Object is not a IconInfo");
        }
    }
    #endregion Class IconInfo


}
