/*
 * Wraps one Poi for display in a list, gathering its related records once in the constructor and
 * answering the list's questions from those cached copies. The constructor pulls the type,
 * attributes, location, addresses, phones and associations from the data services, then resolves
 * contact associations into Contact objects. Getters such as TypeName, PoBoxAddress,
 * Oeffnungszeiten and the phone properties scan the cached lists against identifiers held by
 * StaticFieldUtil, so the first use of any of them builds that singleton. Distance starts unknown
 * and is filled in by UpdateDistance, whose setter raises PropertyChanged so a bound view can
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using de.jalrolor.docstop.core;
using de.jalrolor.docstop.win8.Util;

namespace de.jalrolor.android.docstop
{
    public class ListViewItem
    {
        /// <summary>
        /// Filled only by the constructor; created here so Contacts is never null, even when a Poi
        /// has no associations.
        /// </summary>
        List<Contact> contacts = new List<Contact>();

        /// <summary>
        /// -1 marks that no distance has been computed yet; it stays so until UpdateDistance runs
        /// for a Poi that has a stored location.
        /// </summary>
        public double distance = -1;

        public Poi poi;

        private PoiType type;

        private List<PoiAttribute> attributes;

        private GeoLocation geoLocation;

        private List<Address> addresses;

        private List<Phone> phones;

        private List<PoiAssociation> associations;

        /// <summary>
        /// Every lookup keys on poi.poiId except the type, which uses poi.typeId; each service is
        /// called once per item, and the getters below read only these cached results.
        /// </summary>
        public ListViewItem(Poi poi)
        {
            this.poi = poi;

            type = PoiTypeDataService.Instance.getPoiType(poi.typeId);
            attributes = PoiDataService.Instance.getPoiAttributes(poi.poiId);
            geoLocation = PoiDataService.Instance.getGeoLocation(poi.poiId);
            addresses = PoiDataService.Instance.getAddresses(poi.poiId);
            phones = PoiDataService.Instance.getPhones(poi.poiId);
            associations = PoiDataService.Instance.getPoiAssociations(poi.poiId);

            if (associations != null)
            {
                foreach (PoiAssociation association in associations)
                {
                    // Only associations whose className equals this exact string become contacts;
                    // the others stay in the field unresolved. Whatever getContact returns is
                    // added unchecked, so two associations with the same classPk give two entries,
                    // in association order.
                    if (association.className == "com.liferay.portal.model.Contact")
                    {
                        Contact contact = ContactDataService.Instance.getContact(association.classPk);
                        contacts.Add(contact);
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps the Poi to a category key. For "Arzt" the attributes are scanned in list order and
        /// the first one matching a specialty identifier decides; for example, a Zahnarzt attribute
        /// listed before an Allgemeinmedizin one yields "Dentist". A doctor with no matching
        /// attribute, or any other title, falls through to String.Empty.
        /// </summary>
        public string TypeName
        {
            get
            {
                if (type.title == "Arzt")
                {
                    foreach (PoiAttribute attribute in attributes)
                    {
                        if (attribute.poiAttributeDefinitionId == StaticFieldUtil.Instance.AllgemeinmedizinAttributeId ||
                            attribute.poiAttributeDefinitionId == StaticFieldUtil.Instance.FrauenheilkundeAttributeId ||
                            attribute.poiAttributeDefinitionId == StaticFieldUtil.Instance.SonstigeAerzteAttributeId)
                        {
                            return "Doctor";
                        }
                        else if (attribute.poiAttributeDefinitionId == StaticFieldUtil.Instance.ZahnarztAttributeId)
                        {
                            return "Dentist";
                        }
                        else if (attribute.poiAttributeDefinitionId == StaticFieldUtil.Instance.AugenarztAttributeId)
                        {
                            return "Ophthalmologist";
                        }
                    }
                }
                else
                {
                    // Two different titles map to the same key.
                    if (type.title == "Autobahnraststätte" || type.title == "Autohof")
                    {
                        return "RestArea";
                    }
                    else if (type.title == "Krankenhaus")
                    {
                        return "Hospital";
                    }
                }

                return String.Empty;
            }
        }

        public double Distance
        {
            get
            {
                return distance;
            }
            set
            {
                // Raises PropertyChanged only on an actual change, so assigning the same value
                // again triggers no view refresh.
                if (value != distance)
                {
                    distance = value;
                    NotifyPropertyChanged("Distance");
                }
            }
        }

        /// <summary>
        /// Does nothing when the Poi has no stored location, leaving Distance at its previous value
        /// (-1 if never set).
        /// </summary>
        public void UpdateDistance(double personalLongitude, double personalLatitude)
        {
            if (geoLocation != null)
            {
                double longitude = geoLocation.longitude;
                double latitude = geoLocation.latitude;

                // Only the caller's coordinates are scaled; the stored ones are passed unchanged.
                // For example 52500000 becomes 52.5. The call below takes longitude before
                // latitude for both points.
                double fixedPersonalLongitude = personalLongitude / 1000000;
                double fixedPersonalLatitude = personalLatitude / 1000000;

                Distance = GeoLocationUtil.Instance.CalculateDistance(longitude, latitude, fixedPersonalLongitude, fixedPersonalLatitude, 1);
            }
        }

        public List<Address> Addresses
        {
            get
            {
                return addresses;
            }
        }

        /// <summary>
        /// Returns the first address whose typeId equals PoBoxAddressListTypeId, or null when there
        /// are no addresses or none match.
        /// </summary>
        public Address PoBoxAddress
        {
            get
            {
                if (addresses != null)
                {
                    foreach (Address address in addresses)
                    {
                        if (address.typeId == StaticFieldUtil.Instance.PoBoxAddressListTypeId)
                        {
                            return address;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the value of the first attribute whose definition is the Oeffnungszeiten one;
        /// gives String.Empty rather than null when absent, unlike the address and phone getters.
        /// </summary>
        public string Oeffnungszeiten
        {
            get
            {
                if (attributes != null)
                {
                    foreach (PoiAttribute attribute in attributes)
                    {
                        if (attribute.poiAttributeDefinitionId == StaticFieldUtil.Instance.OeffnungszeitenAttributeId)
                        {
                            return attribute.attributeValue;
                        }
                    }
                }
                return String.Empty;
            }
        }

        public List<Phone> Phones
        {
            get
            {
                return phones;
            }
        }

        /// <summary>
        /// LocalPhone, Fax and EmergencyPhone each return the first phone of their list type, in
        /// list order, or null when phones is null or nothing matches.
        /// </summary>
        public Phone LocalPhone
        {
            get
            {
                if (phones != null)
                {
                    foreach (Phone phone in phones)
                    {
                        if (phone.typeId == StaticFieldUtil.Instance.LocalPhoneListTypeId)
                        {
                            return phone;
                        }
                    }
                }

                return null;
            }
        }

        public Phone Fax
        {
            get
            {
                if (phones != null)
                {
                    foreach (Phone phone in phones)
                    {
                        if (phone.typeId == StaticFieldUtil.Instance.FaxListTypeId)
                        {
                            return phone;
                        }
                    }
                }

                return null;
            }
        }

        public Phone EmergencyPhone
        {
            get
            {
                if (phones != null)
                {
                    foreach (Phone phone in phones)
                    {
                        if (phone.typeId == StaticFieldUtil.Instance.EmergencyPhoneListTypeId)
                        {
                            return phone;
                        }
                    }
                }

                return null;
            }
        }

        public List<Contact> Contacts
        {
            get
            {
                return contacts;
            }
        }

        /// <summary>
        /// The null check avoids a NullReferenceException when no handler has subscribed.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
