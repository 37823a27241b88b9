-- Stand-in for SQL Server: the PostgreSQL schema of just the tables and columns the program's SQL
-- names. The taxon-names database of the linked server is the schema "DiversityTaxonNames_Plants".
CREATE TABLE ProjectProxy (ProjectID int PRIMARY KEY, Project varchar(255) NOT NULL);
CREATE TABLE CollectionSpecimen (CollectionSpecimenID int PRIMARY KEY, CollectionEventID int, DataWithholdingReason varchar(255));
CREATE TABLE CollectionProject (CollectionSpecimenID int, ProjectID int, PRIMARY KEY (CollectionSpecimenID, ProjectID));
CREATE TABLE CollectionEventLocalisation (CollectionEventID int, LocalisationSystemID int, Location1 varchar(255), Location2 varchar(255), PRIMARY KEY (CollectionEventID, LocalisationSystemID));
CREATE TABLE Identification (CollectionSpecimenID int, IdentificationUnitID int, IdentificationSequence int, TaxonomicName varchar(255), NameURI varchar(255), PRIMARY KEY (CollectionSpecimenID, IdentificationUnitID, IdentificationSequence));
CREATE TABLE IdentificationUnitAnalysis (CollectionSpecimenID int, IdentificationUnitID int, AnalysisID int, AnalysisNumber varchar(50), AnalysisResult text, Notes text, PRIMARY KEY (CollectionSpecimenID, IdentificationUnitID, AnalysisID, AnalysisNumber));
CREATE SCHEMA "DiversityTaxonNames_Plants";
CREATE TABLE "DiversityTaxonNames_Plants".TaxonNameListAnalysis (NameID int, ProjectID int, AnalysisID int, AnalysisValue varchar(255), PRIMARY KEY (NameID, ProjectID, AnalysisID));
CREATE TABLE "DiversityTaxonNames_Plants".TaxonSynonymy (ProjectID int, NameID int, SynNameID int, PRIMARY KEY (ProjectID, NameID, SynNameID));
-- SQL Server joins strings with +.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
