using SQLite;

namespace de.jalrolor.docstop.core
{
    /// <summary>
    /// The tables of the DocStop database. Every detail table points at its place through poiId.
    /// </summary>
    public class Poi
    {
        [PrimaryKey]
        public long poiId { get; set; }
        public long typeId { get; set; }
        public string title { get; set; }
    }

    public class PoiType
    {
        [PrimaryKey]
        public long poiTypeId { get; set; }
        public string title { get; set; }
    }

    public class PoiAttribute
    {
        [PrimaryKey]
        public long poiAttributeId { get; set; }
        public long poiId { get; set; }
        public long poiAttributeDefinitionId { get; set; }
        public string attributeValue { get; set; }
    }

    public class PoiAttributeDefinition
    {
        [PrimaryKey]
        public long poiAttributeDefinitionId { get; set; }
        public string title { get; set; }
    }

    public class GeoLocation
    {
        [PrimaryKey]
        public long geoLocationId { get; set; }
        public long poiId { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    public class Address
    {
        [PrimaryKey]
        public long addressId { get; set; }
        public long poiId { get; set; }
        public long typeId { get; set; }
        public string street1 { get; set; }
        public string zip { get; set; }
        public string city { get; set; }
    }

    public class Phone
    {
        [PrimaryKey]
        public long phoneId { get; set; }
        public long poiId { get; set; }
        public long typeId { get; set; }
        public string number { get; set; }
    }

    /// <summary>
    /// Links a place to a row of another table, named by className and its key classPk.
    /// </summary>
    public class PoiAssociation
    {
        [PrimaryKey]
        public long poiAssociationId { get; set; }
        public long poiId { get; set; }
        public string className { get; set; }
        public long classPk { get; set; }
    }

    public class Contact
    {
        [PrimaryKey]
        public long contactId { get; set; }
        public string lastName { get; set; }
    }

    /// <summary>
    /// The kinds of addresses and phones, such as "p-o-box" or "fax".
    /// </summary>
    public class ListType
    {
        [PrimaryKey]
        public long listTypeId { get; set; }
        public string name { get; set; }
    }

    public class PoiService
    {
        [PrimaryKey]
        public long poiServiceId { get; set; }
        public long poiId { get; set; }
    }
}
