using System.Windows.Forms;
using DevExpress.Utils;
using Xunit;

namespace WITH.Control.Tests
{
    public class ButtonControlTests
    {
        [Fact]
        public void TypedButtonShowsItsCaptionAndImage()
        {
            var button = new ButtonControl();
            button.__ButtonType = BUTTON_WORK_TYPE.SAVE;
            var images = ((ImageCollection)button.ImageList).Images;
            Assert.Equal("SAVE", button.Text);
            Assert.Equal(5, button.ImageIndex);
            Assert.Equal(15, images.Count);
            Assert.Same(images["exportfile_16x16.png"], button.Image);
            Assert.Same(images[5], button.Image);

            button.__ButtonType = BUTTON_WORK_TYPE.CLOSE;
            Assert.Equal("CLOSE", button.Text);
            Assert.Equal(9, button.ImageIndex);
        }
    }
}
