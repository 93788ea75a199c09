namespace ImageFileGenerator
{
    /// <summary>
    /// One row of the image editor's image list: the image's name, its Index in the image file
    /// and its number of points. For InsertRows and DeleteRows, Points carries the number of rows
    /// changed instead.
    /// </summary>
    public class imgTableElem
    {
        private string name;
        private int index;
        private int points;

        public imgTableElem(string name, int index, int points)
        {
            this.name = name;
            this.index = index;
            this.points = points;
        }

        public string Name
        {
            get { return this.name; }
        }

        public int Index
        {
            get { return this.index; }
        }

        public int Points
        {
            get { return this.points; }
        }
    }
}
