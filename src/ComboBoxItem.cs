/*
 * Pairs a shown text with a separate value, readable and writable through the public fields or the
 * get/set methods.
 */
namespace MiteRen
{
    public class ComboBoxItem
    {
        public string Text;
        public string Value;

        public string GetText()
        {
            return this.Text;
        }

        public string GetValue()
        {
            return this.Value;
        }

        public void SetText(string text)
        {
            this.Text = text;
        }

        public void SetValue(string value)
        {
            this.Value = value;
        }

        /// <summary>
        /// A combo box with no display member shows this text, not Value.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
