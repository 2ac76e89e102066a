-- Makes the bundled sample database: sqlite3 DocStop-20120924-093448.db < DocStop-20120924-093448.sql
-- The places lie around 50.1109 N, 8.6821 E (Frankfurt am Main); README.md lists them.
CREATE TABLE "PoiType" ("poiTypeId" integer primary key not null, "title" varchar);
CREATE TABLE "Poi" ("poiId" integer primary key not null, "typeId" integer, "title" varchar);
CREATE TABLE "PoiAttributeDefinition" ("poiAttributeDefinitionId" integer primary key not null, "title" varchar);
CREATE TABLE "PoiAttribute" ("poiAttributeId" integer primary key not null, "poiId" integer, "poiAttributeDefinitionId" integer, "attributeValue" varchar);
CREATE TABLE "GeoLocation" ("geoLocationId" integer primary key not null, "poiId" integer, "latitude" float, "longitude" float);
CREATE TABLE "ListType" ("listTypeId" integer primary key not null, "name" varchar);
CREATE TABLE "Address" ("addressId" integer primary key not null, "poiId" integer, "typeId" integer, "street1" varchar, "zip" varchar, "city" varchar);
CREATE TABLE "Phone" ("phoneId" integer primary key not null, "poiId" integer, "typeId" integer, "number" varchar);
CREATE TABLE "Contact" ("contactId" integer primary key not null, "lastName" varchar);
CREATE TABLE "PoiAssociation" ("poiAssociationId" integer primary key not null, "poiId" integer, "className" varchar, "classPk" integer);
CREATE TABLE "PoiService" ("poiServiceId" integer primary key not null, "poiId" integer);

INSERT INTO "PoiType" VALUES (1, 'Arzt'), (2, 'Krankenhaus'), (3, 'Autobahnraststätte');

INSERT INTO "PoiAttributeDefinition" VALUES
  (1, 'hat Allgemeinmedizin als Fachgebiet'), (2, 'hat Zahnarzt als Fachgebiet'), (3, 'hat Augenarzt als Fachgebiet'),
  (4, 'hat Frauenheilkunde als Fachgebiet'), (5, 'hat Sonstige Ärzte als Fachgebiet'), (6, 'Öffnungszeiten'), (7, 'Autobahn');

INSERT INTO "ListType" VALUES (1, 'business'), (2, 'p-o-box'), (3, 'local'), (4, 'fax'), (5, 'emergency');

INSERT INTO "Poi" VALUES
  (1, 1, 'Praxis Dr. Anna Schmidt'),
  (2, 1, 'Praxis Dr. Peter Weber'),
  (3, 1, 'Zahnarztpraxis Müller'),
  (4, 1, 'Augenarztpraxis Klein'),
  (5, 2, 'Klinikum Mitte'),
  (6, 2, 'Kreiskrankenhaus Süd'),
  (7, 3, 'Raststätte Taunusblick'),
  (8, 1, 'Praxis Dr. Jonas Fischer'),
  (9, 1, 'Praxis Dr. Lea Braun');

-- Fischer (8) has no location.
INSERT INTO "GeoLocation" VALUES
  (1, 1, 50.12169, 8.6821), (2, 2, 50.1109, 8.72417), (3, 3, 50.09291, 8.6821), (4, 4, 50.1109, 8.56991),
  (5, 5, 50.13608, 8.72137), (6, 6, 49.75117, 8.6821), (7, 7, 50.20623, 8.53345), (9, 9, 50.1109, 8.93452);

-- Braun (9) lists her opening hours before her specialty.
INSERT INTO "PoiAttribute" VALUES
  (1, 1, 1, 'true'), (2, 1, 6, 'Mo-Fr 8-12 Uhr'),
  (3, 2, 4, 'true'),
  (4, 3, 2, 'true'), (5, 3, 6, 'Mo-Do 8-18 Uhr'),
  (6, 4, 3, 'true'),
  (7, 5, 6, 'rund um die Uhr'),
  (8, 7, 7, 'A5'),
  (9, 8, 1, 'true'),
  (10, 9, 6, 'Di 9-13 Uhr'), (11, 9, 1, 'true');

-- Müller (3) has a business address before the p-o-box one.
INSERT INTO "Address" VALUES
  (1, 1, 2, 'Zeil 10', '60313', 'Frankfurt am Main'),
  (2, 3, 1, 'Hauptwache 1', '60313', 'Frankfurt am Main'),
  (3, 3, 2, 'Schillerstraße 5', '60313', 'Frankfurt am Main'),
  (4, 5, 2, 'Eschersheimer Landstraße 42', '60322', 'Frankfurt am Main');

INSERT INTO "Phone" VALUES
  (1, 1, 3, '069 1234560'), (2, 1, 4, '069 1234561'),
  (3, 3, 3, '069 5550100'),
  (4, 5, 5, '069 9990112'), (5, 5, 3, '069 9990000');

INSERT INTO "Contact" VALUES (1, 'Schmidt'), (2, 'Becker'), (3, 'Hoffmann'), (4, 'Klein');

INSERT INTO "PoiAssociation" VALUES
  (1, 1, 'com.liferay.portal.model.Contact', 1),
  (2, 1, 'com.liferay.portal.model.Contact', 2),
  (3, 5, 'com.liferay.portal.model.Organization', 3),
  (4, 4, 'com.liferay.portal.model.Contact', 4);
