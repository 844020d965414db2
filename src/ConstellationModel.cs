/*
 * Plain data holder for one constellation entry: text fields plus icon and background bitmaps,
 * which MainPage reads to build its list rows.
 */
using System.Windows.Media.Imaging;

namespace ConstellationWP71
{
    public class ConstellationModel
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string DateRange { get; set; }
        public string Mark { get; set; }
        public string Description { get; set; }
        public BitmapImage ImageIcon { get; set; }
        public BitmapImage ImageBackground { get; set; }
    }
}
