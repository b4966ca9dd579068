/*
 * Models a user record from an OLX response. OlxUser wraps a single OlxUserData under the property
 * data, and OlxUserData carries the profile fields. The property names are lowercase with
 * underscores, so a serializer that matches member names literally pairs them with keys such as
 * has_phone and is_phone_visible without extra attributes. The classes only store values and never
 * check or derive anything.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class OlxUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserData _data;
        /// <summary>
        /// data stays null until it is assigned, so readers must check it before reaching any
        /// profile field.
        /// </summary>
        public OlxUserData data { get => _data; set => _data = value; }
    }

    public class OlxUserData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _about;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _anonymous;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _hasPhone;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxUserImages[] _images;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBanned;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isBusiness;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lang;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _locations;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _nameProvided;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phone;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OlxShowroomAddress _showroomAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _verificationStatus;

        public string about { get => _about; set => _about = value; }
        public bool anonymous { get => _anonymous; set => _anonymous = value; }
        /// <summary>
        /// has_phone, is_phone_visible and phone are stored independently. Nothing here keeps them
        /// consistent, so a true flag does not guarantee a non-null phone string.
        /// </summary>
        public bool has_phone { get => _hasPhone; set => _hasPhone = value; }
        public int id { get => _id; set => _id = value; }
        public OlxUserImages[] images { get => _images; set => _images = value; }
        public bool is_banned { get => _isBanned; set => _isBanned = value; }
        public bool is_business { get => _isBusiness; set => _isBusiness = value; }
        public bool is_phone_visible { get => _isPhoneVisible; set => _isPhoneVisible = value; }
        public string lang { get => _lang; set => _lang = value; }
        /// <summary>
        /// locations is typed as object, so it holds whatever the deserializer produces for an
        /// untyped value rather than a fixed shape.
        /// </summary>
        public object locations { get => _locations; set => _locations = value; }
        public string name { get => _name; set => _name = value; }
        public bool name_provided { get => _nameProvided; set => _nameProvided = value; }
        public string phone { get => _phone; set => _phone = value; }
        public OlxShowroomAddress showroom_address { get => _showroomAddress; set => _showroomAddress = value; }
        public string verification_status { get => _verificationStatus; set => _verificationStatus = value; }
    }

    /// <summary>
    /// OlxUserImages and OlxShowroomAddress declare no members. Their instances carry no data, so
    /// any nested fields under those keys are not kept.
    /// </summary>
    public class OlxUserImages
    {
    }

    public class OlxShowroomAddress
    {
    }
}
