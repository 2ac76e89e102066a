/*
 * Resolves attribute-definition titles and list-type names into the numeric identifiers that other
 * code compares against stored records. A single lazily created instance does the work in its
 * constructor: it reads every attribute definition and every list type from the data services
 * once, keeps the identifiers of entries whose title or name matches, and exposes them through
 * read-only properties. Because the fields are set only there, the identifiers are cached for the
 * life of the instance and never re-read. The first access to Instance therefore needs the data
 * services to be able to answer.
 */
using System.Collections.Generic;
using de.jalrolor.docstop.core;

namespace de.jalrolor.docstop.win8.Util
{
    class StaticFieldUtil
    {
        /// <summary>
        /// Each identifier field keeps its default value unless an entry with the matching title or
        /// name is found during construction.
        /// </summary>
        private long allgemeinmedizinAttributeId;
        private long zahnarztAttributeId;
        private long augenarztAttributeId;
        private long frauenheilkundeAttributeId;
        private long sonstigeAerzteAttributeId;

        private long autobahnAttributeId;
        private long ausfahrtAttributeId;
        private long ausfahrtBezeichnungAttributeId;

        private long wegbeschreibungAttributeId;

        private long oeffnungszeitenAttributeId;

        private long konzernAttributeId;

        private long poBoxAddressListTypeId;

        private long localPhoneListTypeId;
        private long faxListTypeId;
        private long emergencyPhoneListTypeId;

        /// <summary>
        /// Private so that construction happens only through Instance.
        /// </summary>
        private StaticFieldUtil()
        {
            List<PoiAttributeDefinition> definitions = PoiAttributeDefinitionDataService.Instance.getPoiAttributeDefinitions();

            // Titles are compared exactly, including case, umlauts and spacing, so a definition
            // whose title differs by one character is ignored. The if/else chain sets at most one
            // field per definition; if two definitions share a title, the later one in the list
            // overwrites the earlier.
            foreach (PoiAttributeDefinition definition in definitions)
            {
                if (definition.title == "hat Allgemeinmedizin als Fachgebiet")
                {
                    allgemeinmedizinAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "hat Zahnarzt als Fachgebiet")
                {
                    zahnarztAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "hat Augenarzt als Fachgebiet")
                {
                    augenarztAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "hat Frauenheilkunde als Fachgebiet")
                {
                    frauenheilkundeAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "hat Sonstige Ärzte als Fachgebiet")
                {
                    sonstigeAerzteAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "Autobahn")
                {
                    autobahnAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "Ausfahrt")
                {
                    ausfahrtAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "Ausfahrt-Bezeichnung")
                {
                    ausfahrtBezeichnungAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "Wegbeschreibung")
                {
                    wegbeschreibungAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "Öffnungszeiten")
                {
                    oeffnungszeitenAttributeId = definition.poiAttributeDefinitionId;
                }
                else if (definition.title == "Konzern")
                {
                    konzernAttributeId = definition.poiAttributeDefinitionId;
                }
            }

            // Same scheme for list types, matched on name instead of title; address and phone
            // identifiers come from this one list, so a name is recognised no matter which kind of
            // record it belongs to.
            List<ListType> types = ListTypeDataService.Instance.getListTypes();

            foreach (ListType type in types)
            {
                if (type.name == "p-o-box")
                {
                    poBoxAddressListTypeId = type.listTypeId;
                }
                else if (type.name == "local")
                {
                    localPhoneListTypeId = type.listTypeId;
                }
                else if (type.name == "fax")
                {
                    faxListTypeId = type.listTypeId;
                }
                else if (type.name == "emergency")
                {
                    emergencyPhoneListTypeId = type.listTypeId;
                }
            }
        }

        /// <summary>
        /// Stays null until the first Instance read; after that the same object is returned every
        /// time.
        /// </summary>
        private static StaticFieldUtil instance = null;

        public static StaticFieldUtil Instance
        {
            get
            {
                // Construction runs the full service queries, so the first caller bears that cost;
                // later calls only do the null check.
                if (instance == null)
                {
                    instance = new StaticFieldUtil();
                }

                return instance;
            }
        }

        /// <summary>
        /// The properties below have getters only, so callers cannot change the cached identifiers.
        /// </summary>
        public long AllgemeinmedizinAttributeId
        {
            get
            {
                return allgemeinmedizinAttributeId;
            }
        }

        public long ZahnarztAttributeId
        {
            get
            {
                return zahnarztAttributeId;
            }
        }

        public long AugenarztAttributeId
        {
            get
            {
                return augenarztAttributeId;
            }
        }

        public long FrauenheilkundeAttributeId
        {
            get
            {
                return frauenheilkundeAttributeId;
            }
        }

        public long SonstigeAerzteAttributeId
        {
            get
            {
                return sonstigeAerzteAttributeId;
            }
        }

        public long AutobahnAttributeId
        {
            get
            {
                return autobahnAttributeId;
            }
        }

        public long AusfahrtAttributeId
        {
            get
            {
                return ausfahrtAttributeId;
            }
        }

        public long AusfahrtBezeichnungAttributeId
        {
            get
            {
                return ausfahrtBezeichnungAttributeId;
            }
        }

        public long WegbeschreibungAttributeId
        {
            get
            {
                return wegbeschreibungAttributeId;
            }
        }

        /// <summary>
        /// Filled from the definition titled "Öffnungszeiten" with the umlaut, while the property
        /// name spells it without.
        /// </summary>
        public long OeffnungszeitenAttributeId
        {
            get
            {
                return oeffnungszeitenAttributeId;
            }
        }

        public long KonzernAttributeId
        {
            get
            {
                return konzernAttributeId;
            }
        }

        /// <summary>
        /// ListViewItem compares this against Address.typeId, and the three phone identifiers below
        /// against Phone.typeId.
        /// </summary>
        public long PoBoxAddressListTypeId
        {
            get
            {
                return poBoxAddressListTypeId;
            }
        }

        public long LocalPhoneListTypeId
        {
            get
            {
                return localPhoneListTypeId;
            }
        }

        public long FaxListTypeId
        {
            get
            {
                return faxListTypeId;
            }
        }

        public long EmergencyPhoneListTypeId
        {
            get
            {
                return emergencyPhoneListTypeId;
            }
        }

    }
}
