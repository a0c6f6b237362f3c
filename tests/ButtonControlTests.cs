/*
 * Tests ButtonControl. Setting __ButtonType fills in a caption and an image index into the
 * button's own ImageCollection. ETC keeps a caption that is already there and sets an image uri
 * only when the text is empty. A click on a button that has a DialogResult closes its form with
 * that result.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using WITH.Control;
using Xunit;

namespace ControlTests
{
    public class ButtonControlTests
    {
        [Fact]
        public void TypedButtonShowsItsCaptionAndImage()
        {
            var button = new ButtonControl();
            button.__ButtonType = BUTTON_WORK_TYPE.SAVE;
            // The collection is read once and reused for both types, so Assert.Same shows that
            // Image is the very object stored at ImageIndex. With SAVE that object is also the
            // entry named exportfile_16x16.png.
            var images = ((ImageCollection)button.ImageList).Images;
            Assert.Equal("SAVE", button.Text);
            Assert.Equal(5, button.ImageIndex);
            Assert.Equal(15, images.Count);
            Assert.Same(images["exportfile_16x16.png"], button.Image);
            Assert.Same(images[5], button.Image);

            // A second type set on the same button replaces both the caption and the image. Here
            // index 5 becomes 9.
            button.__ButtonType = BUTTON_WORK_TYPE.CLOSE;
            Assert.Equal("CLOSE", button.Text);
            Assert.Equal(9, button.ImageIndex);
            Assert.Same(images[9], button.Image);
        }

        [Fact]
        public void EtcSetsItsCaptionAndImageUriOnlyOnce()
        {
            var button = new ButtonControl { Text = "Run" };
            button.__ButtonType = BUTTON_WORK_TYPE.ETC;
            Assert.Equal("Run", button.Text);
            // The caption "Run" was set before the type, so it survives, and the image uri stays
            // empty.
            Assert.Equal("", button.ImageOptions.ImageUri.Uri);

            var blank = new ButtonControl();
            blank.__ButtonType = BUTTON_WORK_TYPE.ETC;
            Assert.Equal("ETC", blank.Text);
            Assert.Equal(";Size16x16;GrayScaled", blank.ImageOptions.ImageUri.Uri);

            // Once the uri is set, ETC leaves a later caption alone.
            blank.Text = "";
            blank.__ButtonType = BUTTON_WORK_TYPE.ETC;
            Assert.Equal("", blank.Text);
        }

        [Fact]
        public void CancelButtonClickSetsTheFormsDialogResult()
        {
            var button = new ButtonControl { DialogResult = DialogResult.Cancel };
            // Ui.Show puts the button on a shown form so that the click arrives as real mouse
            // messages.
            using (var form = Ui.Show(button))
            {
                form.CancelButton = button;
                Ui.Click(button);
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }
    }
}
