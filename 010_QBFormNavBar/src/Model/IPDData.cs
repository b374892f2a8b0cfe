/*
 * Plain data classes for XmlSerializer: an IPDDATA root holding an array of ButtonContext records,
 * each describing one button wholly as text.
 */
namespace QBFormNavBar.Model
{
    using System.Xml.Serialization;

    public class IPDDATA
    {
        public IPDDATA()
        {
        }

        /// <summary>
        /// Serialized as a "Buttons" element whose child elements take the default item name
        /// ButtonContext.
        /// </summary>
        [XmlArray("Buttons")]
        public ButtonContext[] ButtonContexts { get; set; }

    }


    public class ButtonContext
    {
        public ButtonContext()
        {
        }

        public string LabelText { get; set; }

        public string Action { get; set; }

        public string Key { get; set; }

        public string ImagePath { get; set; }

        public string ButtonVisibility { get; set; }

        public string ToolTip { get; set; }

        public string Position { get; set; }
    }
}
