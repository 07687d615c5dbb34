// Stand-in for the vendor framework's store of picture-effect thumbnails (per picture and action, by item index).
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class ImageEffectThumbnailSet
    {
        private readonly Dictionary<string, Dictionary<int, Hnc.Controls.Image>> sets = new Dictionary<string, Dictionary<int, Hnc.Controls.Image>>();

        public void AddImageEffectThumbnail(string imageUniqueID, int actionId, int itemIndex, Hnc.Controls.Image image)
        {
            Dictionary<int, Hnc.Controls.Image> set;
            if (!sets.TryGetValue(imageUniqueID + "/" + actionId, out set))
                sets[imageUniqueID + "/" + actionId] = set = new Dictionary<int, Hnc.Controls.Image>();
            set[itemIndex] = image;
        }

        public Dictionary<int, Hnc.Controls.Image> GetImageEffectThumbnailSet(string imageUniqueID, int actionId)
        {
            Dictionary<int, Hnc.Controls.Image> set;
            return sets.TryGetValue(imageUniqueID + "/" + actionId, out set) ? set : null;
        }
    }
}
