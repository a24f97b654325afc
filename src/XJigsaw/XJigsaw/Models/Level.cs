using XJigsaw.Resources;

namespace XJigsaw.Models
{
    public class Level
    {
        public int ID { get; set; }

        // The best time in which the player finished this level, in whole seconds; 0 while there is none.
        public int BestScore { get; set; }

        public string FormatedName => $"{AppResources.XJigsaw_Jigsaw_PictureLevel} {ID}";

        /// <summary>
        /// Hours are not wrapped at a day: 90061 s gives 25:01:01.
        /// </summary>
        public string FormatedBestScore => BestScore == 0 ? "" : $"{BestScore / 3600:00}:{BestScore / 60 % 60:00}:{BestScore % 60:00}";
    }
}
