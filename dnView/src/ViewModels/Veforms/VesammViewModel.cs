/*
 * Holds state and string constants for a sealed, partial view model that derives from
 * BaseVeformsViewModel. This part declares no methods. It keeps six XML documents and one IDDVe
 * value as per-instance state, plus labels grouped into bank and key settings, hint entries,
 * carrier names, and address and message fields.
 */
using pelveRel.DDFactory;
using garraTro;
using zaldeTra;
using log4net;

namespace dnView.ViewModels.Veforms
{
    /// <seealso cref="BaseVeformsViewModel" />
    internal sealed partial class VesammViewModel : BaseVeformsViewModel
    {
        #region Constructor/Destructor

        #endregion Constructor/Destructor

        #region Common Variable

        /// <summary>
        /// Each field holds one whole parsed XML document per instance and starts as null.
        /// </summary>
        private System.Xml.Linq.XDocument _document_2209;
        private System.Xml.Linq.XDocument _document_2115;
        private System.Xml.Linq.XDocument _document_2122;
        private System.Xml.Linq.XDocument _document_2212;
        private System.Xml.Linq.XDocument _document_1090;
        private System.Xml.Linq.XDocument _document_1088;
        /// <summary>
        /// Declared against the IDDVe interface, so any implementation fits; it starts as null.
        /// </summary>
        private IDDVe _voreinstellungStandardMasse;

        #endregion Common Variable 

        #region Constants

        /// <summary>
        /// Const strings are fixed when compiled, and their exact text, spaces included, is the
        /// value.
        /// </summary>
        const string _iban = "IBAN";
        const string _bic = "BIC";
        const string _apiGoolge = "API Key Google Geocoding";
        /// <summary>
        /// The group key and its four numbered entries share one prefix.
        /// </summary>
        const string _hinweisGroup = "hinweis";
        const string _hinweis1 = "hinweis1";
        const string _hinweis2 = "hinweis2";
        const string _hinweis3 = "hinweis3";
        const string _hinweis4 = "hinweis4";

        /// <summary>
        /// Underscores and spacing inside these values are part of the strings as written.
        /// </summary>
        const string _dhl = "DH_L";
        const string _dhlfreight = "DHL Freight";
        const string _cs5 = "_CS5";
        const string _ups = "_UPS Worldship";
        const string _amazon = "A_mazon";
        const string _gls = "_GLS";
        const string _heidler = "_Heidler";
        const string _dsv = "_DSV";
        const string _easyflex = "Easy_FLEX";
        const string _dpd = "D_PD";
        const string _keuhneundnagel = "Küh_ne und Nagel";

        const string _senderIdentification = "SenderIdentification";
        const string _receiverIdentification = "ReceiverIdentification";
        const string _messageVersion = "MessageVersion";
        const string _customerNumber = "CustomerNumber";
        /// <summary>
        /// The "(optional)" suffix belongs to the string itself, so the bare name alone is a
        /// different value.
        /// </summary>
        const string _addressID_optional = "AddressID (optional)";
        const string _name1 = "Name1";
        const string _name2 = "Name2";
        const string _street1 = "Street1";
        const string _street2 = "Street2 (optional)";
        const string _country = "Country";
        const string _zip = "Zip";
        const string _city = "City";
        const string _contactPerson = "ContactPerson (optional)";
        const string _communicationType = "CommunicationType (optional)";
        const string _communication = "Communication (optional)";




        #endregion Constants
    }
}
