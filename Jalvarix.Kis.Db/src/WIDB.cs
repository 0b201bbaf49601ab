/*
 * Rebuilds the WIDB typed DataSet from a SerializationInfo and takes one of three routes, picked
 * by the stored format and schema mode. For a binary payload the base DataSet constructor does the
 * restore, and only InitVars(false) and the SchemaChanged subscriptions follow. For an XML payload
 * the schema string is read from the info. When the schema travels with the data, it is parsed
 * into a scratch DataSet, each expected table is wrapped in its typed DataTable class and added,
 * and the scratch set's properties and remaining schema are merged in. When the schema is
 * excluded, it is read straight into this instance instead. Both XML routes then load the rows
 * with GetSerializationData and attach SchemaChanged last, so no table added during construction
 * reaches that handler.
 */
namespace Jalvarix.Kis.Db {
    public partial class WIDB : global::System.Data.DataSet {

        /// <summary>
        /// Deserialization constructor, called by the formatter rather than by user code; the
        /// attribute makes the debugger step over it. The false passed to the base constructor
        /// tells it to build no schema for an XML payload. That is why the XML branch below reads
        /// XmlSchema and calls GetSerializationData itself, while for a binary payload the base
        /// constructor performs the restore.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected WIDB(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // IsBinarySerialized checks the remoting format recorded in info. A true result sends
            // control into the short branch that ends in an early return, so none of the
            // schema-reading code below runs for binary payloads.
            if ((this.IsBinarySerialized(info, context) == true)) {
                // This passes false, where the XML path below uses the parameterless call. The
                // tables here come from the base constructor, not from the typed constructors used
                // in the XML branch.
                this.InitVars(false);
                // One delegate instance is shared by both collections, so unsubscribing with this
                // same instance would remove it from both; it is attached only after
                // InitVars(false) has run.
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                // Relations share the handler with Tables, so adding or removing a relation
                // reaches SchemaChanged just as a table change does.
                this.Relations.CollectionChanged += schemaChangedHandler1;
                // Returning here keeps the binary route away from the XmlSchema lookup and the
                // GetSerializationData call below, which belong to the XML route only.
                return;
            }
            // SerializationInfo.GetValue throws a SerializationException when no XmlSchema entry
            // exists, so an XML payload without one fails here; both schema branches below use the
            // string.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // DetermineSchemaSerializationMode reads the mode stored in info. IncludeSchema means
            // the payload carries the full schema, and this branch rebuilds typed tables from it;
            // any other mode falls to the else branch, which loads the schema directly into this
            // set.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // The scratch DataSet only ever holds schema, because ReadXmlSchema brings in
                // tables, columns, constraints and relations but no rows; it is the source both
                // for the typed tables and for the Merge below.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // The reader parses the schema text from memory; a null XmlSchema value would make
                // the StringReader constructor throw ArgumentNullException before any table is
                // built.
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Each block looks a name up in the scratch set. The DataTableCollection string
                // indexer returns null for a missing name, so a table absent from the incoming
                // schema is skipped rather than causing a throw. The name literal appears twice
                // per block, and both copies must stay identical.
                if ((ds.Tables["Adresy"] != null)) {
                    // The typed table is built from the scratch table and added through
                    // base.Tables, so this set holds the typed instance while the scratch set
                    // keeps its own table for the Merge below to compare against by name.
                    base.Tables.Add(new AdresyDataTable(ds.Tables["Adresy"]));
                }
                // The 173 name checks run in a fixed sequence, and Tables records tables in the
                // order they are added. Inserting, removing or reordering a block therefore shifts
                // the collection index of every table after it for any code that reaches tables by
                // position.
                if ((ds.Tables["AnHrany"] != null)) {
                    base.Tables.Add(new AnHranyDataTable(ds.Tables["AnHrany"]));
                }
                if ((ds.Tables["AnHranyPoz"] != null)) {
                    base.Tables.Add(new AnHranyPozDataTable(ds.Tables["AnHranyPoz"]));
                }
                if ((ds.Tables["AnPrj"] != null)) {
                    base.Tables.Add(new AnPrjDataTable(ds.Tables["AnPrj"]));
                }
                if ((ds.Tables["AnPrjRoz"] != null)) {
                    base.Tables.Add(new AnPrjRozDataTable(ds.Tables["AnPrjRoz"]));
                }
                if ((ds.Tables["AnPrjSkup"] != null)) {
                    base.Tables.Add(new AnPrjSkupDataTable(ds.Tables["AnPrjSkup"]));
                }
                if ((ds.Tables["AnPrjStru"] != null)) {
                    base.Tables.Add(new AnPrjStruDataTable(ds.Tables["AnPrjStru"]));
                }
                // A block for a new table needs the same three parts: the null check on the
                // scratch set, a call to the constructor of the matching typed DataTable class,
                // and the base.Tables.Add that puts the typed table into this set.
                if ((ds.Tables["AnUzly"] != null)) {
                    base.Tables.Add(new AnUzlyDataTable(ds.Tables["AnUzly"]));
                }
                if ((ds.Tables["AnVystHrany"] != null)) {
                    base.Tables.Add(new AnVystHranyDataTable(ds.Tables["AnVystHrany"]));
                }
                if ((ds.Tables["AnVystPrj"] != null)) {
                    base.Tables.Add(new AnVystPrjDataTable(ds.Tables["AnVystPrj"]));
                }
                if ((ds.Tables["AnVystUdal"] != null)) {
                    base.Tables.Add(new AnVystUdalDataTable(ds.Tables["AnVystUdal"]));
                }
                if ((ds.Tables["AnVystVazby"] != null)) {
                    base.Tables.Add(new AnVystVazbyDataTable(ds.Tables["AnVystVazby"]));
                }
                if ((ds.Tables["AnVystZdroje"] != null)) {
                    base.Tables.Add(new AnVystZdrojeDataTable(ds.Tables["AnVystZdroje"]));
                }
                if ((ds.Tables["AnZdroje"] != null)) {
                    base.Tables.Add(new AnZdrojeDataTable(ds.Tables["AnZdroje"]));
                }
                if ((ds.Tables["AnZdrojePar"] != null)) {
                    base.Tables.Add(new AnZdrojeParDataTable(ds.Tables["AnZdrojePar"]));
                }
                if ((ds.Tables["AnZdrojePrj"] != null)) {
                    base.Tables.Add(new AnZdrojePrjDataTable(ds.Tables["AnZdrojePrj"]));
                }
                if ((ds.Tables["AnZdrojeSkup"] != null)) {
                    base.Tables.Add(new AnZdrojeSkupDataTable(ds.Tables["AnZdrojeSkup"]));
                }
                if ((ds.Tables["AnZdrojeSkupPol"] != null)) {
                    base.Tables.Add(new AnZdrojeSkupPolDataTable(ds.Tables["AnZdrojeSkupPol"]));
                }
                if ((ds.Tables["AnZdrojeStru"] != null)) {
                    base.Tables.Add(new AnZdrojeStruDataTable(ds.Tables["AnZdrojeStru"]));
                }
                // Tables whose names the incoming schema lacks simply drop out here. Tables the
                // schema has but this list does not name are not lost, because the Merge below
                // adds them as plain DataTable objects.
                if ((ds.Tables["Budovy"] != null)) {
                    base.Tables.Add(new BudovyDataTable(ds.Tables["Budovy"]));
                }
                if ((ds.Tables["Cinnosti"] != null)) {
                    base.Tables.Add(new CinnostiDataTable(ds.Tables["Cinnosti"]));
                }
                if ((ds.Tables["CzCpa"] != null)) {
                    base.Tables.Add(new CzCpaDataTable(ds.Tables["CzCpa"]));
                }
                if ((ds.Tables["CzNuts"] != null)) {
                    base.Tables.Add(new CzNutsDataTable(ds.Tables["CzNuts"]));
                }
                if ((ds.Tables["Doc"] != null)) {
                    base.Tables.Add(new DocDataTable(ds.Tables["Doc"]));
                }
                if ((ds.Tables["DruhZasob"] != null)) {
                    base.Tables.Add(new DruhZasobDataTable(ds.Tables["DruhZasob"]));
                }
                if ((ds.Tables["Dusledky"] != null)) {
                    base.Tables.Add(new DusledkyDataTable(ds.Tables["Dusledky"]));
                }
                if ((ds.Tables["DuslSkup"] != null)) {
                    base.Tables.Add(new DuslSkupDataTable(ds.Tables["DuslSkup"]));
                }
                if ((ds.Tables["EvidDoc"] != null)) {
                    base.Tables.Add(new EvidDocDataTable(ds.Tables["EvidDoc"]));
                }
                if ((ds.Tables["EvidDokl"] != null)) {
                    base.Tables.Add(new EvidDoklDataTable(ds.Tables["EvidDokl"]));
                }
                if ((ds.Tables["EvidDoklPol"] != null)) {
                    base.Tables.Add(new EvidDoklPolDataTable(ds.Tables["EvidDoklPol"]));
                }
                if ((ds.Tables["EvidDoklPolVaz"] != null)) {
                    base.Tables.Add(new EvidDoklPolVazDataTable(ds.Tables["EvidDoklPolVaz"]));
                }
                if ((ds.Tables["EvidInvent"] != null)) {
                    base.Tables.Add(new EvidInventDataTable(ds.Tables["EvidInvent"]));
                }
                if ((ds.Tables["EvidInventSkup"] != null)) {
                    base.Tables.Add(new EvidInventSkupDataTable(ds.Tables["EvidInventSkup"]));
                }
                if ((ds.Tables["EvidSklady"] != null)) {
                    base.Tables.Add(new EvidSkladyDataTable(ds.Tables["EvidSklady"]));
                }
                if ((ds.Tables["Funkce"] != null)) {
                    base.Tables.Add(new FunkceDataTable(ds.Tables["Funkce"]));
                }
                if ((ds.Tables["InfraDopravny"] != null)) {
                    base.Tables.Add(new InfraDopravnyDataTable(ds.Tables["InfraDopravny"]));
                }
                if ((ds.Tables["InfraKoleje"] != null)) {
                    base.Tables.Add(new InfraKolejeDataTable(ds.Tables["InfraKoleje"]));
                }
                if ((ds.Tables["InfraMosty"] != null)) {
                    base.Tables.Add(new InfraMostyDataTable(ds.Tables["InfraMosty"]));
                }
                if ((ds.Tables["InfraMostyOpery"] != null)) {
                    base.Tables.Add(new InfraMostyOperyDataTable(ds.Tables["InfraMostyOpery"]));
                }
                if ((ds.Tables["InfraMostyPilire"] != null)) {
                    base.Tables.Add(new InfraMostyPilireDataTable(ds.Tables["InfraMostyPilire"]));
                }
                if ((ds.Tables["InfraMostyPole"] != null)) {
                    base.Tables.Add(new InfraMostyPoleDataTable(ds.Tables["InfraMostyPole"]));
                }
                if ((ds.Tables["InfraRampy"] != null)) {
                    base.Tables.Add(new InfraRampyDataTable(ds.Tables["InfraRampy"]));
                }
                if ((ds.Tables["InfraTrate"] != null)) {
                    base.Tables.Add(new InfraTrateDataTable(ds.Tables["InfraTrate"]));
                }
                if ((ds.Tables["InfraTunely"] != null)) {
                    base.Tables.Add(new InfraTunelyDataTable(ds.Tables["InfraTunely"]));
                }
                if ((ds.Tables["InfraUseky"] != null)) {
                    base.Tables.Add(new InfraUsekyDataTable(ds.Tables["InfraUseky"]));
                }
                if ((ds.Tables["InfraVlecky"] != null)) {
                    base.Tables.Add(new InfraVleckyDataTable(ds.Tables["InfraVlecky"]));
                }
                if ((ds.Tables["InfraVleckyObr"] != null)) {
                    base.Tables.Add(new InfraVleckyObrDataTable(ds.Tables["InfraVleckyObr"]));
                }
                // Every block costs one lookup whether or not the table exists, so the number of
                // typed tables in the final set equals the number of these names the schema
                // actually contains, anywhere from 0 to 173.
                if ((ds.Tables["KanDel"] != null)) {
                    base.Tables.Add(new KanDelDataTable(ds.Tables["KanDel"]));
                }
                if ((ds.Tables["KanEvent"] != null)) {
                    base.Tables.Add(new KanEventDataTable(ds.Tables["KanEvent"]));
                }
                if ((ds.Tables["KanExp"] != null)) {
                    base.Tables.Add(new KanExpDataTable(ds.Tables["KanExp"]));
                }
                if ((ds.Tables["KanSys"] != null)) {
                    base.Tables.Add(new KanSysDataTable(ds.Tables["KanSys"]));
                }
                if ((ds.Tables["KoefDopad"] != null)) {
                    base.Tables.Add(new KoefDopadDataTable(ds.Tables["KoefDopad"]));
                }
                if ((ds.Tables["Kp"] != null)) {
                    base.Tables.Add(new KpDataTable(ds.Tables["Kp"]));
                }
                if ((ds.Tables["KpData"] != null)) {
                    base.Tables.Add(new KpDataDataTable(ds.Tables["KpData"]));
                }
                if ((ds.Tables["KpObj"] != null)) {
                    base.Tables.Add(new KpObjDataTable(ds.Tables["KpObj"]));
                }
                if ((ds.Tables["KpTab"] != null)) {
                    base.Tables.Add(new KpTabDataTable(ds.Tables["KpTab"]));
                }
                if ((ds.Tables["MapAtrib"] != null)) {
                    base.Tables.Add(new MapAtribDataTable(ds.Tables["MapAtrib"]));
                }
                if ((ds.Tables["MapPodkl"] != null)) {
                    base.Tables.Add(new MapPodklDataTable(ds.Tables["MapPodkl"]));
                }
                if ((ds.Tables["MapPodklDat"] != null)) {
                    base.Tables.Add(new MapPodklDatDataTable(ds.Tables["MapPodklDat"]));
                }
                if ((ds.Tables["MapPodklSoub"] != null)) {
                    base.Tables.Add(new MapPodklSoubDataTable(ds.Tables["MapPodklSoub"]));
                }
                if ((ds.Tables["MapPodklZdroje"] != null)) {
                    base.Tables.Add(new MapPodklZdrojeDataTable(ds.Tables["MapPodklZdroje"]));
                }
                if ((ds.Tables["MapZakr"] != null)) {
                    base.Tables.Add(new MapZakrDataTable(ds.Tables["MapZakr"]));
                }
                if ((ds.Tables["MapZakrObj"] != null)) {
                    base.Tables.Add(new MapZakrObjDataTable(ds.Tables["MapZakrObj"]));
                }
                if ((ds.Tables["MapZakrSkup"] != null)) {
                    base.Tables.Add(new MapZakrSkupDataTable(ds.Tables["MapZakrSkup"]));
                }
                if ((ds.Tables["MapZakrVrstvy"] != null)) {
                    base.Tables.Add(new MapZakrVrstvyDataTable(ds.Tables["MapZakrVrstvy"]));
                }
                // The sequence is sorted without regard to case. Comparing MapZakrVrstvy with MJ
                // case-insensitively, the second letters a and j decide, so the Map names come
                // first; an ordinal sort would put MJ first because upper-case J has a lower code
                // than a.
                if ((ds.Tables["MJ"] != null)) {
                    base.Tables.Add(new MJDataTable(ds.Tables["MJ"]));
                }
                if ((ds.Tables["MnoRok"] != null)) {
                    base.Tables.Add(new MnoRokDataTable(ds.Tables["MnoRok"]));
                }
                if ((ds.Tables["Nd"] != null)) {
                    base.Tables.Add(new NdDataTable(ds.Tables["Nd"]));
                }
                if ((ds.Tables["NebLatky"] != null)) {
                    base.Tables.Add(new NebLatkyDataTable(ds.Tables["NebLatky"]));
                }
                if ((ds.Tables["Obce"] != null)) {
                    base.Tables.Add(new ObceDataTable(ds.Tables["Obce"]));
                }
                if ((ds.Tables["Obr"] != null)) {
                    base.Tables.Add(new ObrDataTable(ds.Tables["Obr"]));
                }
                if ((ds.Tables["ObrSkup"] != null)) {
                    base.Tables.Add(new ObrSkupDataTable(ds.Tables["ObrSkup"]));
                }
                if ((ds.Tables["OhrozBud"] != null)) {
                    base.Tables.Add(new OhrozBudDataTable(ds.Tables["OhrozBud"]));
                }
                if ((ds.Tables["OhrozDusl"] != null)) {
                    base.Tables.Add(new OhrozDuslDataTable(ds.Tables["OhrozDusl"]));
                }
                if ((ds.Tables["Ohrozeni"] != null)) {
                    base.Tables.Add(new OhrozeniDataTable(ds.Tables["Ohrozeni"]));
                }
                if ((ds.Tables["OhrozPric"] != null)) {
                    base.Tables.Add(new OhrozPricDataTable(ds.Tables["OhrozPric"]));
                }
                if ((ds.Tables["OhrozSkup"] != null)) {
                    base.Tables.Add(new OhrozSkupDataTable(ds.Tables["OhrozSkup"]));
                }
                if ((ds.Tables["Org"] != null)) {
                    base.Tables.Add(new OrgDataTable(ds.Tables["Org"]));
                }
                if ((ds.Tables["OrgSouc"] != null)) {
                    base.Tables.Add(new OrgSoucDataTable(ds.Tables["OrgSouc"]));
                }
                if ((ds.Tables["OrgStrukt"] != null)) {
                    base.Tables.Add(new OrgStruktDataTable(ds.Tables["OrgStrukt"]));
                }
                if ((ds.Tables["Orp"] != null)) {
                    base.Tables.Add(new OrpDataTable(ds.Tables["Orp"]));
                }
                if ((ds.Tables["Osoby"] != null)) {
                    base.Tables.Add(new OsobyDataTable(ds.Tables["Osoby"]));
                }
                if ((ds.Tables["OsobyFunkce"] != null)) {
                    base.Tables.Add(new OsobyFunkceDataTable(ds.Tables["OsobyFunkce"]));
                }
                if ((ds.Tables["OsobyVojak"] != null)) {
                    base.Tables.Add(new OsobyVojakDataTable(ds.Tables["OsobyVojak"]));
                }
                if ((ds.Tables["Potreby"] != null)) {
                    base.Tables.Add(new PotrebyDataTable(ds.Tables["Potreby"]));
                }
                if ((ds.Tables["Pracov"] != null)) {
                    base.Tables.Add(new PracovDataTable(ds.Tables["Pracov"]));
                }
                if ((ds.Tables["PracovStru"] != null)) {
                    base.Tables.Add(new PracovStruDataTable(ds.Tables["PracovStru"]));
                }
                if ((ds.Tables["Priciny"] != null)) {
                    base.Tables.Add(new PricinyDataTable(ds.Tables["Priciny"]));
                }
                if ((ds.Tables["Prostr"] != null)) {
                    base.Tables.Add(new ProstrDataTable(ds.Tables["Prostr"]));
                }
                if ((ds.Tables["ProstrObr"] != null)) {
                    base.Tables.Add(new ProstrObrDataTable(ds.Tables["ProstrObr"]));
                }
                if ((ds.Tables["ProstrPar"] != null)) {
                    base.Tables.Add(new ProstrParDataTable(ds.Tables["ProstrPar"]));
                }
                if ((ds.Tables["ProstrSoupr"] != null)) {
                    base.Tables.Add(new ProstrSouprDataTable(ds.Tables["ProstrSoupr"]));
                }
                if ((ds.Tables["Res"] != null)) {
                    base.Tables.Add(new ResDataTable(ds.Tables["Res"]));
                }
                if ((ds.Tables["Rezorty"] != null)) {
                    base.Tables.Add(new RezortyDataTable(ds.Tables["Rezorty"]));
                }
                if ((ds.Tables["RizHodn"] != null)) {
                    base.Tables.Add(new RizHodnDataTable(ds.Tables["RizHodn"]));
                }
                if ((ds.Tables["RizMista"] != null)) {
                    base.Tables.Add(new RizMistaDataTable(ds.Tables["RizMista"]));
                }
                if ((ds.Tables["Shp"] != null)) {
                    base.Tables.Add(new ShpDataTable(ds.Tables["Shp"]));
                }
                // Names sharing a stem, such as this Shp group, are independent entries, each
                // looked up on its own, so the schema may carry any subset of them.
                if ((ds.Tables["ShpLink"] != null)) {
                    base.Tables.Add(new ShpLinkDataTable(ds.Tables["ShpLink"]));
                }
                if ((ds.Tables["ShpObj"] != null)) {
                    base.Tables.Add(new ShpObjDataTable(ds.Tables["ShpObj"]));
                }
                if ((ds.Tables["ShpObjData"] != null)) {
                    base.Tables.Add(new ShpObjDataDataTable(ds.Tables["ShpObjData"]));
                }
                if ((ds.Tables["ShpObr"] != null)) {
                    base.Tables.Add(new ShpObrDataTable(ds.Tables["ShpObr"]));
                }
                if ((ds.Tables["ShpSkup"] != null)) {
                    base.Tables.Add(new ShpSkupDataTable(ds.Tables["ShpSkup"]));
                }
                if ((ds.Tables["ShpZdroje"] != null)) {
                    base.Tables.Add(new ShpZdrojeDataTable(ds.Tables["ShpZdroje"]));
                }
                if ((ds.Tables["Sklady"] != null)) {
                    base.Tables.Add(new SkladyDataTable(ds.Tables["Sklady"]));
                }
                if ((ds.Tables["Skp"] != null)) {
                    base.Tables.Add(new SkpDataTable(ds.Tables["Skp"]));
                }
                if ((ds.Tables["Skupiny"] != null)) {
                    base.Tables.Add(new SkupinyDataTable(ds.Tables["Skupiny"]));
                }
                if ((ds.Tables["Sluzby"] != null)) {
                    base.Tables.Add(new SluzbyDataTable(ds.Tables["Sluzby"]));
                }
                if ((ds.Tables["SluzbyPar"] != null)) {
                    base.Tables.Add(new SluzbyParDataTable(ds.Tables["SluzbyPar"]));
                }
                if ((ds.Tables["SluzbyStav"] != null)) {
                    base.Tables.Add(new SluzbyStavDataTable(ds.Tables["SluzbyStav"]));
                }
                if ((ds.Tables["Smlouvy"] != null)) {
                    base.Tables.Add(new SmlouvyDataTable(ds.Tables["Smlouvy"]));
                }
                if ((ds.Tables["Soub"] != null)) {
                    base.Tables.Add(new SoubDataTable(ds.Tables["Soub"]));
                }
                if ((ds.Tables["Spoje"] != null)) {
                    base.Tables.Add(new SpojeDataTable(ds.Tables["Spoje"]));
                }
                if ((ds.Tables["TpOpa"] != null)) {
                    base.Tables.Add(new TpOpaDataTable(ds.Tables["TpOpa"]));
                }
                if ((ds.Tables["TpOpaPol"] != null)) {
                    base.Tables.Add(new TpOpaPolDataTable(ds.Tables["TpOpaPol"]));
                }
                if ((ds.Tables["TpOpaVaz"] != null)) {
                    base.Tables.Add(new TpOpaVazDataTable(ds.Tables["TpOpaVaz"]));
                }
                if ((ds.Tables["TpTxt"] != null)) {
                    base.Tables.Add(new TpTxtDataTable(ds.Tables["TpTxt"]));
                }
                if ((ds.Tables["TpTxtVaz"] != null)) {
                    base.Tables.Add(new TpTxtVazDataTable(ds.Tables["TpTxtVaz"]));
                }
                if ((ds.Tables["Txt"] != null)) {
                    base.Tables.Add(new TxtDataTable(ds.Tables["Txt"]));
                }
                if ((ds.Tables["Typy"] != null)) {
                    base.Tables.Add(new TypyDataTable(ds.Tables["Typy"]));
                }
                if ((ds.Tables["UcelUziti"] != null)) {
                    base.Tables.Add(new UcelUzitiDataTable(ds.Tables["UcelUziti"]));
                }
                if ((ds.Tables["Udal"] != null)) {
                    base.Tables.Add(new UdalDataTable(ds.Tables["Udal"]));
                }
                if ((ds.Tables["UdalObr"] != null)) {
                    base.Tables.Add(new UdalObrDataTable(ds.Tables["UdalObr"]));
                }
                if ((ds.Tables["UdalZakr"] != null)) {
                    base.Tables.Add(new UdalZakrDataTable(ds.Tables["UdalZakr"]));
                }
                if ((ds.Tables["UlozeniNL"] != null)) {
                    base.Tables.Add(new UlozeniNLDataTable(ds.Tables["UlozeniNL"]));
                }
                if ((ds.Tables["Uzle"] != null)) {
                    base.Tables.Add(new UzleDataTable(ds.Tables["Uzle"]));
                }
                if ((ds.Tables["Vlaky"] != null)) {
                    base.Tables.Add(new VlakyDataTable(ds.Tables["Vlaky"]));
                }
                if ((ds.Tables["VlakyBody"] != null)) {
                    base.Tables.Add(new VlakyBodyDataTable(ds.Tables["VlakyBody"]));
                }
                if ((ds.Tables["VlakySpec"] != null)) {
                    base.Tables.Add(new VlakySpecDataTable(ds.Tables["VlakySpec"]));
                }
                if ((ds.Tables["VlakySpecVozidla"] != null)) {
                    base.Tables.Add(new VlakySpecVozidlaDataTable(ds.Tables["VlakySpecVozidla"]));
                }
                if ((ds.Tables["VlakySpecVozy"] != null)) {
                    base.Tables.Add(new VlakySpecVozyDataTable(ds.Tables["VlakySpecVozy"]));
                }
                if ((ds.Tables["VlakyUseky"] != null)) {
                    base.Tables.Add(new VlakyUsekyDataTable(ds.Tables["VlakyUseky"]));
                }
                if ((ds.Tables["VlakyVozidla"] != null)) {
                    base.Tables.Add(new VlakyVozidlaDataTable(ds.Tables["VlakyVozidla"]));
                }
                if ((ds.Tables["VlakyVozy"] != null)) {
                    base.Tables.Add(new VlakyVozyDataTable(ds.Tables["VlakyVozy"]));
                }
                if ((ds.Tables["VlakyVozyOrg"] != null)) {
                    base.Tables.Add(new VlakyVozyOrgDataTable(ds.Tables["VlakyVozyOrg"]));
                }
                if ((ds.Tables["VlakyVozyTypy"] != null)) {
                    base.Tables.Add(new VlakyVozyTypyDataTable(ds.Tables["VlakyVozyTypy"]));
                }
                // The vw_ tables get exactly the same treatment as the others, and nothing here
                // sets them apart. Their typed classes are created and added whenever their names
                // appear in the schema.
                if ((ds.Tables["vw_AnPrj"] != null)) {
                    base.Tables.Add(new vw_AnPrjDataTable(ds.Tables["vw_AnPrj"]));
                }
                if ((ds.Tables["vw_AnVystHrany"] != null)) {
                    base.Tables.Add(new vw_AnVystHranyDataTable(ds.Tables["vw_AnVystHrany"]));
                }
                if ((ds.Tables["vw_AnVystUdal"] != null)) {
                    base.Tables.Add(new vw_AnVystUdalDataTable(ds.Tables["vw_AnVystUdal"]));
                }
                if ((ds.Tables["vw_AnVystZdroje"] != null)) {
                    base.Tables.Add(new vw_AnVystZdrojeDataTable(ds.Tables["vw_AnVystZdroje"]));
                }
                if ((ds.Tables["vw_Budovy"] != null)) {
                    base.Tables.Add(new vw_BudovyDataTable(ds.Tables["vw_Budovy"]));
                }
                if ((ds.Tables["vw_Funkce"] != null)) {
                    base.Tables.Add(new vw_FunkceDataTable(ds.Tables["vw_Funkce"]));
                }
                if ((ds.Tables["vw_Kp"] != null)) {
                    base.Tables.Add(new vw_KpDataTable(ds.Tables["vw_Kp"]));
                }
                if ((ds.Tables["vw_KpData"] != null)) {
                    base.Tables.Add(new vw_KpDataDataTable(ds.Tables["vw_KpData"]));
                }
                if ((ds.Tables["vw_KpObj"] != null)) {
                    base.Tables.Add(new vw_KpObjDataTable(ds.Tables["vw_KpObj"]));
                }
                if ((ds.Tables["vw_OhrozDusl"] != null)) {
                    base.Tables.Add(new vw_OhrozDuslDataTable(ds.Tables["vw_OhrozDusl"]));
                }
                if ((ds.Tables["vw_Ohrozeni"] != null)) {
                    base.Tables.Add(new vw_OhrozeniDataTable(ds.Tables["vw_Ohrozeni"]));
                }
                if ((ds.Tables["vw_OhrozPric"] != null)) {
                    base.Tables.Add(new vw_OhrozPricDataTable(ds.Tables["vw_OhrozPric"]));
                }
                if ((ds.Tables["vw_OrgAdresy"] != null)) {
                    base.Tables.Add(new vw_OrgAdresyDataTable(ds.Tables["vw_OrgAdresy"]));
                }
                if ((ds.Tables["vw_OrgOsoby"] != null)) {
                    base.Tables.Add(new vw_OrgOsobyDataTable(ds.Tables["vw_OrgOsoby"]));
                }
                if ((ds.Tables["vw_OrgSouc"] != null)) {
                    base.Tables.Add(new vw_OrgSoucDataTable(ds.Tables["vw_OrgSouc"]));
                }
                if ((ds.Tables["vw_OrgSpoje"] != null)) {
                    base.Tables.Add(new vw_OrgSpojeDataTable(ds.Tables["vw_OrgSpoje"]));
                }
                if ((ds.Tables["vw_OrgStrukt"] != null)) {
                    base.Tables.Add(new vw_OrgStruktDataTable(ds.Tables["vw_OrgStrukt"]));
                }
                if ((ds.Tables["vw_OrgStruktOsoby"] != null)) {
                    base.Tables.Add(new vw_OrgStruktOsobyDataTable(ds.Tables["vw_OrgStruktOsoby"]));
                }
                if ((ds.Tables["vw_Osoby"] != null)) {
                    base.Tables.Add(new vw_OsobyDataTable(ds.Tables["vw_Osoby"]));
                }
                if ((ds.Tables["vw_OsobyAdresy"] != null)) {
                    base.Tables.Add(new vw_OsobyAdresyDataTable(ds.Tables["vw_OsobyAdresy"]));
                }
                if ((ds.Tables["vw_OsobySpoje"] != null)) {
                    base.Tables.Add(new vw_OsobySpojeDataTable(ds.Tables["vw_OsobySpoje"]));
                }
                if ((ds.Tables["vw_PocetPrac"] != null)) {
                    base.Tables.Add(new vw_PocetPracDataTable(ds.Tables["vw_PocetPrac"]));
                }
                if ((ds.Tables["vw_Potreby"] != null)) {
                    base.Tables.Add(new vw_PotrebyDataTable(ds.Tables["vw_Potreby"]));
                }
                if ((ds.Tables["vw_ShpData"] != null)) {
                    base.Tables.Add(new vw_ShpDataDataTable(ds.Tables["vw_ShpData"]));
                }
                if ((ds.Tables["vw_ShpMaxCount"] != null)) {
                    base.Tables.Add(new vw_ShpMaxCountDataTable(ds.Tables["vw_ShpMaxCount"]));
                }
                if ((ds.Tables["vw_SluzbyStav"] != null)) {
                    base.Tables.Add(new vw_SluzbyStavDataTable(ds.Tables["vw_SluzbyStav"]));
                }
                if ((ds.Tables["vw_Smlouvy"] != null)) {
                    base.Tables.Add(new vw_SmlouvyDataTable(ds.Tables["vw_Smlouvy"]));
                }
                if ((ds.Tables["vw_UlozeniNL"] != null)) {
                    base.Tables.Add(new vw_UlozeniNLDataTable(ds.Tables["vw_UlozeniNL"]));
                }
                if ((ds.Tables["vw_Zasoby"] != null)) {
                    base.Tables.Add(new vw_ZasobyDataTable(ds.Tables["vw_Zasoby"]));
                }
                if ((ds.Tables["vw_Zpr"] != null)) {
                    base.Tables.Add(new vw_ZprDataTable(ds.Tables["vw_Zpr"]));
                }
                // VzdAkt follows the vw_ group because, compared case-insensitively, the second
                // letters w and z decide.
                if ((ds.Tables["VzdAkt"] != null)) {
                    base.Tables.Add(new VzdAktDataTable(ds.Tables["VzdAkt"]));
                }
                if ((ds.Tables["VzdKod"] != null)) {
                    base.Tables.Add(new VzdKodDataTable(ds.Tables["VzdKod"]));
                }
                if ((ds.Tables["VzdUkol"] != null)) {
                    base.Tables.Add(new VzdUkolDataTable(ds.Tables["VzdUkol"]));
                }
                if ((ds.Tables["Zasoby"] != null)) {
                    base.Tables.Add(new ZasobyDataTable(ds.Tables["Zasoby"]));
                }
                if ((ds.Tables["Zkr"] != null)) {
                    base.Tables.Add(new ZkrDataTable(ds.Tables["Zkr"]));
                }
                if ((ds.Tables["Zpr"] != null)) {
                    base.Tables.Add(new ZprDataTable(ds.Tables["Zpr"]));
                }
                if ((ds.Tables["ZpravyOde"] != null)) {
                    base.Tables.Add(new ZpravyOdeDataTable(ds.Tables["ZpravyOde"]));
                }
                // After the last check this set holds one typed table for each listed name found
                // in the schema, and nothing more yet. Relations and unlisted tables still exist
                // only in the scratch set until the Merge.
                if ((ds.Tables["ZpravyPri"] != null)) {
                    base.Tables.Add(new ZpravyPriDataTable(ds.Tables["ZpravyPri"]));
                }
                // These dataset-level settings are copied before the Merge and before any rows
                // arrive. The name, prefix and namespace used in XML output, and the Locale and
                // CaseSensitive rules used for string comparison, therefore match the incoming
                // schema.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is set here, ahead of the data loaded by GetSerializationData
                // below, so the rows are loaded under the incoming constraint setting.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add pulls in every
                // schema element this set still lacks, such as relations and tables not named
                // above. Because the scratch set holds no rows, no data moves in this step.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars runs after the Merge, so it sees the full table and relation set built
                // above.
                this.InitVars();
            }
            else {
                // With the schema excluded, the string is read straight into this set, with no
                // scratch DataSet, typed wrapping or property copying, and InitVars is not called
                // on this route.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Both XML routes meet here. GetSerializationData reads the diffgram data stored in
            // info into the tables the schema steps have just set up, so it has to follow them.
            this.GetSerializationData(info, context);
            // The handler is attached only now, after every Tables.Add, the Merge and the data
            // load, so none of the changes made during construction raise SchemaChanged; later
            // additions or removals of tables or relations do.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
    }
}

#pragma warning restore 1591
