using System.Windows.Forms;
using dravalix.controls;
using Xunit;

namespace Dravalix.Tests
{
    public class ControlsTests
    {
        private class KeyBox : TextBoxEx
        {
            public bool Takes(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        [Fact]
        public void TextBoxExLetsThroughOnlyTheAllowedCharacters()
        {
            var box = new KeyBox { AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit };
            Assert.True(box.Takes('7'));
            Assert.True(box.Takes('\b'));
            Assert.False(box.Takes('a'));

            box.AllowedChar = TextBoxEx.AllowedCharType.DigitAndEnglish;
            Assert.True(box.Takes('Z'));
            Assert.False(box.Takes('-'));

            box.AllowedChar = TextBoxEx.AllowedCharType.All;
            box.ExceptChar = new[] { ',' };
            Assert.True(box.Takes('-'));
            Assert.False(box.Takes(','));
        }

        [Fact]
        public void StartEndTimeControlJoinsItsFieldsAsAStartAndEndTime()
        {
            var time = new StartEndTimeControl();
            // The designer sets the count again after the constructor; the separators must stay.
            time.FieldCount = 4;
            Assert.Equal(":~:", time.Text);

            time.Text = "09:30~18:00";
            Assert.Equal("09:30~18:00", time.Text);
            Assert.Equal("18", time.GetFieldText(2));
            Assert.Equal(30, time.GetFieldValue(1));
            Assert.True(time.IsFull());

            time.Text = "7:5~";
            Assert.Equal("7:5~:", time.Text);
            Assert.False(time.IsFull());
        }
    }
}
