/*
 * Holds one image data cell's position as channel, row and column plus a text value; the
 * properties accept any integers and any string without checks.
 */
namespace ImageFileGenerator
{
    public class ImageDataCellIndex
    {
        // ImageFile index
        // 이미지 파일 인덱스
        private int channel;
        private int row;
        private int column;
        /// <summary>
        /// The empty-string initializer means the parameterless constructor gives an empty value
        /// rather than null, with channel, row and column all left at zero.
        /// </summary>
        private string content = "";

        public ImageDataCellIndex(int ch, int r, int c, string s)
        {
            this.channel = ch;
            this.row = r;
            this.column = c;
            this.content = s;
        }
        /// <summary>
        /// Same as the four-argument form, with the value set to empty.
        /// </summary>
        public ImageDataCellIndex(int ch, int r, int c)
        {
            this.channel = ch;
            this.row = r;
            this.column = c;
            this.content = "";
        }

        public ImageDataCellIndex()
        { }

        public int Channel
        {
            get { return this.channel; }
            set { this.channel = value; }
        }
        public int Row
        {
            get { return this.row; }
            set { this.row = value; }
        }
        public int Col
        {
            get { return this.column; }
            set { this.column = value; }
        }
        public string Value
        {
            get { return this.content; }
            set { this.content = value; }
        }
    }
}
