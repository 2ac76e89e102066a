/*
 * Gives each table of the DocStop database a service class that reads it through SQLite.
 * DataService makes one instance per service type on demand. All reads go through the static
 * select, which opens a fresh connection from SQLiteConnectionFactory, filters the table with an
 * optional predicate, loads the rows and closes the connection again. The subclasses add typed
 * lookups by key or by poiId, and PoiDataService also reads several detail tables besides its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace de.jalrolor.docstop.core
{
    /// <summary>
    /// Base of the data services: each service is a singleton reached through Instance and owns
    /// the table of TModel. Every call opens its own connection.
    /// </summary>
    public abstract class DataService<TService, TModel> where TService : new() where TModel : new()
    {
        /// <summary>
        /// C# keeps a separate static field for every closed generic type, so AddressDataService
        /// and PoiDataService each hold their own instance.
        /// </summary>
        private static TService instance;

        public static TService Instance
        {
            get
            {
                // The instance is built on the first read and kept for the life of the process.
                // The new() constraint on TService is what lets this base class construct the
                // subclass.
                if (instance == null)
                {
                    instance = new TService();
                }

                return instance;
            }
        }

        /// <summary>
        /// Creates the table, or adds the columns it lacks when it is already there.
        /// </summary>
        public void createTable()
        {
            using (var connection = SQLiteConnectionFactory.CreateConnection())
            {
                // sqlite-net derives the table and its columns from TModel's public properties and
                // takes the key from the [PrimaryKey] attribute.
                connection.CreateTable<TModel>();
            }
        }

        /// <summary>
        /// The rows of T that match the predicate, all rows without one.
        /// </summary>
        protected static List<T> select<T>(Expression<Func<T, bool>> predicate = null) where T : new()
        {
            // T does not have to be TModel, so any service can read any table this way.
            using (var connection = SQLiteConnectionFactory.CreateConnection())
            {
                var table = connection.Table<T>();
                // sqlite-net turns the expression into a SQL WHERE clause. ToList runs the query
                // while the connection is still open; a lazy query returned from here would be
                // enumerated only after the using block had disposed it.
                return (predicate == null ? table : table.Where(predicate)).ToList();
            }
        }
    }

    /// <summary>
    /// These services have no methods of their own. They supply Instance and createTable for their
    /// tables, and their rows are read through PoiDataService, which passes its own T to select.
    /// </summary>
    public class AddressDataService : DataService<AddressDataService, Address> { }

    public class GeoLocationDataService : DataService<GeoLocationDataService, GeoLocation> { }

    public class PhoneDataService : DataService<PhoneDataService, Phone> { }

    public class PoiAssociationDataService : DataService<PoiAssociationDataService, PoiAssociation> { }

    public class PoiServiceDataService : DataService<PoiServiceDataService, PoiService> { }

    public class PoiAttributeDataService : DataService<PoiAttributeDataService, PoiAttribute> { }

    public class ContactDataService : DataService<ContactDataService, Contact>
    {
        public Contact getContact(long contactId)
        {
            // contactId is the primary key, so at most one row matches. FirstOrDefault gives null
            // for an unknown id.
            return select<Contact>(c => c.contactId == contactId).FirstOrDefault();
        }
    }

    public class PoiTypeDataService : DataService<PoiTypeDataService, PoiType>
    {
        public List<PoiType> getPoiTypes()
        {
            return select<PoiType>();
        }

        public PoiType getPoiType(long poiTypeId)
        {
            return select<PoiType>(t => t.poiTypeId == poiTypeId).FirstOrDefault();
        }
    }

    public class PoiAttributeDefinitionDataService : DataService<PoiAttributeDefinitionDataService, PoiAttributeDefinition>
    {
        public List<PoiAttributeDefinition> getPoiAttributeDefinitions()
        {
            return select<PoiAttributeDefinition>();
        }
    }

    public class ListTypeDataService : DataService<ListTypeDataService, ListType>
    {
        public List<ListType> getListTypes()
        {
            return select<ListType>();
        }
    }

    /// <summary>
    /// Reads a place and everything that hangs on it by its poiId.
    /// </summary>
    public class PoiDataService : DataService<PoiDataService, Poi>
    {
        public Poi getPoi(long poiId)
        {
            // poiId is the key of Poi, so this finds at most one place, or null for an unknown id.
            return select<Poi>(p => p.poiId == poiId).FirstOrDefault();
        }

        public List<Poi> findByPoiTypeId(long typeId)
        {
            return select<Poi>(p => p.typeId == typeId);
        }

        /// <summary>
        /// Null when the place has no location.
        /// </summary>
        public GeoLocation getGeoLocation(long poiId)
        {
            // Only the first matching row is returned, and no ordering is applied.
            return select<GeoLocation>(g => g.poiId == poiId).FirstOrDefault();
        }

        public List<PoiAttribute> getPoiAttributes(long poiId)
        {
            // This lookup and the list lookups below give an empty list, not null, when the place
            // has no rows in that table.
            return select<PoiAttribute>(a => a.poiId == poiId);
        }

        public List<Address> getAddresses(long poiId)
        {
            return select<Address>(a => a.poiId == poiId);
        }

        public List<Phone> getPhones(long poiId)
        {
            return select<Phone>(p => p.poiId == poiId);
        }

        public List<PoiAssociation> getPoiAssociations(long poiId)
        {
            return select<PoiAssociation>(a => a.poiId == poiId);
        }
    }
}
