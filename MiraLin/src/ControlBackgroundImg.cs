using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace MiraLin
{
    public static class ControlBackgroundImg
    {
        /// <summary>
        /// Opens the "MiraLin.Resource1" resource set of this assembly on every call, so the image
        /// must be added under that resource file.
        /// </summary>
        public static void SetGuiItemBackImage(Control GuiItem, string ImgResName)
        {
            // Custom Control Background Image: Using the Project Properties Resources Editor:
            // If image is not squared -> cut, if small stretch .. to do things good right-click its size limits (set 0, 0)
            // Selecting using the name given here through the editor
            ResourceManager resourceManager = new ResourceManager("MiraLin.Resource1", Assembly.GetExecutingAssembly());
            // GetObject returns null for an unknown name, and the cast then clears the background
            // image instead of throwing; a non-image resource makes the cast throw.
            GuiItem.BackgroundImage = (Image)resourceManager.GetObject(ImgResName);
        }
    }
}
