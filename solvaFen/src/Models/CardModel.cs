using System.Collections.Generic;

namespace solvaFen.Models
{
    /// <summary>
    /// Model class for displaying data in a card view format.
    /// </summary>
    public class CardModel : BaseDataColumnModel
    {
        #region Properties

        /// <summary>
        /// Gets or sets the additional caption or title of the card.
        /// </summary>
        public string AdditionalCaption { get; set; }

        /// <summary>
        /// Gets or sets the subtitle of the card.
        /// </summary>
        public string Subtitle { get; set; }

        /// <summary>
        /// Gets or sets the image URL or path for the card.
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// Gets or sets the list of descriptions associated with the card.
        /// </summary>
        public List<CardDescriptionModel> Descriptions { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CardModel"/> class.
        /// </summary>
        /// <param name="caption">The caption or title of the card.</param>
        /// <param name="subtitle">The subtitle of the card.</param>
        /// <param name="image">The image URL or path for the card.</param>
        /// <param name="additionalCaption">The additional caption of the card.</param>
        public CardModel(string caption, string subtitle, string image, string additionalCaption = "")
        {
            // Caption goes through the base setter; Name is never set here, so it stays null until
            // assigned.
            this.Caption = caption;
            this.Subtitle = subtitle;
            this.Image = image;
            // Defaults to an empty string, not null, when omitted.
            this.AdditionalCaption = additionalCaption;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a shallow copy of the instance.
        /// </summary>
        /// <returns>A shallow copy of the instance.</returns>
        public CardModel ShallowCopy()
        {
            // The Descriptions list is shared with the copy, so adding to one card's list changes
            // the other's.
            return (CardModel)this.MemberwiseClone();
        }

        #endregion
    }
}
