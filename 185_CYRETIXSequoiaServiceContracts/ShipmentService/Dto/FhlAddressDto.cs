namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlAddressDto
    {
        public FhlAddressDto()
        {
            FhlAddressContacts = new List<FhlAddressContactDto>();
        }

        #region Member Accessor Field - _Name

        private string _Name;
        /// <summary>
        /// Gets or sets the Name property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        #endregion

        #region Member Accessor Field - _Street

        private string _Street;
        /// <summary>
        /// Gets or sets the Street property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public string Street
        {
            get { return _Street; }
            set { _Street = value; }
        }

        #endregion

        #region Member Accessor Field - _Place

        private string _Place;
        /// <summary>
        /// Gets or sets the Place property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string Place
        {
            get { return _Place; }
            set { _Place = value; }
        }

        #endregion

        #region Member Accessor Field - _State

        private string _State;
        /// <summary>
        /// Gets or sets the State property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public string State
        {
            get { return _State; }
            set { _State = value; }
        }

        #endregion

        #region Member Accessor Field - _PostCode

        private string _PostCode;
        /// <summary>
        /// Gets or sets the PostCode property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public string PostCode
        {
            get { return _PostCode; }
            set { _PostCode = value; }
        }

        #endregion

        #region Member Accessor Field - _Country

        private string _Country;
        /// <summary>
        /// Gets or sets the Country property
        /// </summary>
        [DataMember, ProtoMember(60)]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        #endregion

        #region Member Accessor Field - _FhlAddressContacts

        private IList<FhlAddressContactDto> _FhlAddressContacts;
        /// <summary>
        /// Gets or sets the FhlAddressContacts property
        /// </summary>
        [DataMember, ProtoMember(110)]
        public IList<FhlAddressContactDto> FhlAddressContacts
        {
            get { return _FhlAddressContacts; }
            set { _FhlAddressContacts = value; }
        }

        #endregion
    }
}
