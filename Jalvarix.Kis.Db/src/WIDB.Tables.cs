/*
 * Defines the typed DataSet WIDB's table and row classes and binds its typed table fields to the
 * tables held in its Tables collection. InitVars(bool) fetches each table by its exact name and
 * casts it to its typed class, so each name there must match the TableName the typed class sets.
 * SchemaChanged repeats that binding whenever a table is removed. A few table classes build their
 * own columns and a one-column primary key in InitClass, run between BeginInit and EndInit, and
 * expose typed DataColumn getters that find columns by name. Three of the table classes override
 * NewRowFromBuilder so that NewRow hands back their typed row class.
 */
namespace Jalvarix.Kis.Db {

	// Typed tables and rows of WIDB that the generated pieces name. Tables the jobs use carry
	// their columns and key; the others only take their definition from a schema (WIDB.cs).
	public partial class WIDB : global::System.Data.DataSet {

		/// <summary>
		/// Shorthand for InitVars(true): it rebinds every typed table field and also runs the KpObj
		/// table's own InitVars when that table is present. SchemaChanged uses this form, so a
		/// rebind after a removal always includes the KpObj step.
		/// </summary>
		internal void InitVars() {
			this.InitVars(true);
		}

		/// <summary>
		/// Rebinds each typed table field by fetching the table from base.Tables under a fixed name
		/// and casting it to its typed class. The string indexer of DataTableCollection returns
		/// null for a name that is absent, so a missing table leaves its field null rather than
		/// throwing. A table that is present under the name but is not of the expected class, such
		/// as a plain DataTable, makes the cast throw InvalidCastException. For example, after
		/// "Obce" is removed and this runs again, tableObce becomes null while the other fields
		/// keep pointing at their tables.
		/// </summary>
		internal void InitVars(bool initTable) {
			// Each lookup string must equal the TableName the matching typed class sets in its
			// constructor, as "AnZdroje" does for AnZdrojeDataTable. If a constructor's name and
			// the string here ever differ, the field is bound to null even though the table sits
			// in the collection.
			this.tableAdresy = ((AdresyDataTable)(base.Tables["Adresy"]));
			this.tableAnHrany = ((AnHranyDataTable)(base.Tables["AnHrany"]));
			this.tableAnHranyPoz = ((AnHranyPozDataTable)(base.Tables["AnHranyPoz"]));
			this.tableAnPrj = ((AnPrjDataTable)(base.Tables["AnPrj"]));
			this.tableAnPrjRoz = ((AnPrjRozDataTable)(base.Tables["AnPrjRoz"]));
			this.tableAnPrjSkup = ((AnPrjSkupDataTable)(base.Tables["AnPrjSkup"]));
			this.tableAnPrjStru = ((AnPrjStruDataTable)(base.Tables["AnPrjStru"]));
			this.tableAnUzly = ((AnUzlyDataTable)(base.Tables["AnUzly"]));
			this.tableAnVystHrany = ((AnVystHranyDataTable)(base.Tables["AnVystHrany"]));
			this.tableAnVystPrj = ((AnVystPrjDataTable)(base.Tables["AnVystPrj"]));
			this.tableAnVystUdal = ((AnVystUdalDataTable)(base.Tables["AnVystUdal"]));
			this.tableAnVystVazby = ((AnVystVazbyDataTable)(base.Tables["AnVystVazby"]));
			this.tableAnVystZdroje = ((AnVystZdrojeDataTable)(base.Tables["AnVystZdroje"]));
			// AnZdroje, AnZdrojeSkup, AnZdrojeSkupPol and later KanEvent, KanSys, Org, Osoby,
			// Pracov, ShpZdroje, Spoje, Uzle, ZpravyOde and ZpravyPri are bound to classes that
			// define columns and a key; most of the other names here are bound to one-line classes
			// that copy only a name.
			this.tableAnZdroje = ((AnZdrojeDataTable)(base.Tables["AnZdroje"]));
			this.tableAnZdrojePar = ((AnZdrojeParDataTable)(base.Tables["AnZdrojePar"]));
			this.tableAnZdrojePrj = ((AnZdrojePrjDataTable)(base.Tables["AnZdrojePrj"]));
			this.tableAnZdrojeSkup = ((AnZdrojeSkupDataTable)(base.Tables["AnZdrojeSkup"]));
			this.tableAnZdrojeSkupPol = ((AnZdrojeSkupPolDataTable)(base.Tables["AnZdrojeSkupPol"]));
			this.tableAnZdrojeStru = ((AnZdrojeStruDataTable)(base.Tables["AnZdrojeStru"]));
			this.tableBudovy = ((BudovyDataTable)(base.Tables["Budovy"]));
			this.tableCinnosti = ((CinnostiDataTable)(base.Tables["Cinnosti"]));
			this.tableCzCpa = ((CzCpaDataTable)(base.Tables["CzCpa"]));
			this.tableCzNuts = ((CzNutsDataTable)(base.Tables["CzNuts"]));
			this.tableDoc = ((DocDataTable)(base.Tables["Doc"]));
			this.tableDruhZasob = ((DruhZasobDataTable)(base.Tables["DruhZasob"]));
			this.tableDusledky = ((DusledkyDataTable)(base.Tables["Dusledky"]));
			this.tableDuslSkup = ((DuslSkupDataTable)(base.Tables["DuslSkup"]));
			this.tableEvidDoc = ((EvidDocDataTable)(base.Tables["EvidDoc"]));
			this.tableEvidDokl = ((EvidDoklDataTable)(base.Tables["EvidDokl"]));
			this.tableEvidDoklPol = ((EvidDoklPolDataTable)(base.Tables["EvidDoklPol"]));
			this.tableEvidDoklPolVaz = ((EvidDoklPolVazDataTable)(base.Tables["EvidDoklPolVaz"]));
			this.tableEvidInvent = ((EvidInventDataTable)(base.Tables["EvidInvent"]));
			this.tableEvidInventSkup = ((EvidInventSkupDataTable)(base.Tables["EvidInventSkup"]));
			this.tableEvidSklady = ((EvidSkladyDataTable)(base.Tables["EvidSklady"]));
			this.tableFunkce = ((FunkceDataTable)(base.Tables["Funkce"]));
			this.tableInfraDopravny = ((InfraDopravnyDataTable)(base.Tables["InfraDopravny"]));
			this.tableInfraKoleje = ((InfraKolejeDataTable)(base.Tables["InfraKoleje"]));
			this.tableInfraMosty = ((InfraMostyDataTable)(base.Tables["InfraMosty"]));
			this.tableInfraMostyOpery = ((InfraMostyOperyDataTable)(base.Tables["InfraMostyOpery"]));
			this.tableInfraMostyPilire = ((InfraMostyPilireDataTable)(base.Tables["InfraMostyPilire"]));
			this.tableInfraMostyPole = ((InfraMostyPoleDataTable)(base.Tables["InfraMostyPole"]));
			this.tableInfraRampy = ((InfraRampyDataTable)(base.Tables["InfraRampy"]));
			this.tableInfraTrate = ((InfraTrateDataTable)(base.Tables["InfraTrate"]));
			this.tableInfraTunely = ((InfraTunelyDataTable)(base.Tables["InfraTunely"]));
			this.tableInfraUseky = ((InfraUsekyDataTable)(base.Tables["InfraUseky"]));
			this.tableInfraVlecky = ((InfraVleckyDataTable)(base.Tables["InfraVlecky"]));
			this.tableInfraVleckyObr = ((InfraVleckyObrDataTable)(base.Tables["InfraVleckyObr"]));
			this.tableKanDel = ((KanDelDataTable)(base.Tables["KanDel"]));
			this.tableKanEvent = ((KanEventDataTable)(base.Tables["KanEvent"]));
			this.tableKanExp = ((KanExpDataTable)(base.Tables["KanExp"]));
			this.tableKanSys = ((KanSysDataTable)(base.Tables["KanSys"]));
			this.tableKoefDopad = ((KoefDopadDataTable)(base.Tables["KoefDopad"]));
			this.tableKp = ((KpDataTable)(base.Tables["Kp"]));
			// The KpObj table is the only one whose own InitVars is called from here, so its field
			// has to be assigned before the check that follows can use it.
			this.tableKpData = ((KpDataDataTable)(base.Tables["KpData"]));
			this.tableKpObj = ((KpObjDataTable)(base.Tables["KpObj"]));
			// The nested step runs only when initTable is true and the lookup found a KpObj table;
			// passing false rebinds the field alone. The null test keeps a DataSet with no KpObj
			// table from throwing NullReferenceException on the call.
			if ((initTable == true) && (this.tableKpObj != null)) {
				this.tableKpObj.InitVars();
			}
			// Binding goes on after the KpObj step in the same way, one independent lookup and
			// cast per table, so the order of the remaining assignments has no effect on the
			// result.
			this.tableKpTab = ((KpTabDataTable)(base.Tables["KpTab"]));
			this.tableMapAtrib = ((MapAtribDataTable)(base.Tables["MapAtrib"]));
			this.tableMapPodkl = ((MapPodklDataTable)(base.Tables["MapPodkl"]));
			this.tableMapPodklDat = ((MapPodklDatDataTable)(base.Tables["MapPodklDat"]));
			this.tableMapPodklSoub = ((MapPodklSoubDataTable)(base.Tables["MapPodklSoub"]));
			this.tableMapPodklZdroje = ((MapPodklZdrojeDataTable)(base.Tables["MapPodklZdroje"]));
			this.tableMapZakr = ((MapZakrDataTable)(base.Tables["MapZakr"]));
			this.tableMapZakrObj = ((MapZakrObjDataTable)(base.Tables["MapZakrObj"]));
			this.tableMapZakrSkup = ((MapZakrSkupDataTable)(base.Tables["MapZakrSkup"]));
			this.tableMapZakrVrstvy = ((MapZakrVrstvyDataTable)(base.Tables["MapZakrVrstvy"]));
			this.tableMJ = ((MJDataTable)(base.Tables["MJ"]));
			this.tableMnoRok = ((MnoRokDataTable)(base.Tables["MnoRok"]));
			this.tableNd = ((NdDataTable)(base.Tables["Nd"]));
			this.tableNebLatky = ((NebLatkyDataTable)(base.Tables["NebLatky"]));
			this.tableObce = ((ObceDataTable)(base.Tables["Obce"]));
			this.tableObr = ((ObrDataTable)(base.Tables["Obr"]));
			this.tableObrSkup = ((ObrSkupDataTable)(base.Tables["ObrSkup"]));
			this.tableOhrozBud = ((OhrozBudDataTable)(base.Tables["OhrozBud"]));
			this.tableOhrozDusl = ((OhrozDuslDataTable)(base.Tables["OhrozDusl"]));
			this.tableOhrozeni = ((OhrozeniDataTable)(base.Tables["Ohrozeni"]));
			this.tableOhrozPric = ((OhrozPricDataTable)(base.Tables["OhrozPric"]));
			this.tableOhrozSkup = ((OhrozSkupDataTable)(base.Tables["OhrozSkup"]));
			this.tableOrg = ((OrgDataTable)(base.Tables["Org"]));
			this.tableOrgSouc = ((OrgSoucDataTable)(base.Tables["OrgSouc"]));
			this.tableOrgStrukt = ((OrgStruktDataTable)(base.Tables["OrgStrukt"]));
			this.tableOrp = ((OrpDataTable)(base.Tables["Orp"]));
			this.tableOsoby = ((OsobyDataTable)(base.Tables["Osoby"]));
			this.tableOsobyFunkce = ((OsobyFunkceDataTable)(base.Tables["OsobyFunkce"]));
			this.tableOsobyVojak = ((OsobyVojakDataTable)(base.Tables["OsobyVojak"]));
			this.tablePotreby = ((PotrebyDataTable)(base.Tables["Potreby"]));
			this.tablePracov = ((PracovDataTable)(base.Tables["Pracov"]));
			this.tablePracovStru = ((PracovStruDataTable)(base.Tables["PracovStru"]));
			this.tablePriciny = ((PricinyDataTable)(base.Tables["Priciny"]));
			this.tableProstr = ((ProstrDataTable)(base.Tables["Prostr"]));
			this.tableProstrObr = ((ProstrObrDataTable)(base.Tables["ProstrObr"]));
			this.tableProstrPar = ((ProstrParDataTable)(base.Tables["ProstrPar"]));
			this.tableProstrSoupr = ((ProstrSouprDataTable)(base.Tables["ProstrSoupr"]));
			this.tableRes = ((ResDataTable)(base.Tables["Res"]));
			this.tableRezorty = ((RezortyDataTable)(base.Tables["Rezorty"]));
			this.tableRizHodn = ((RizHodnDataTable)(base.Tables["RizHodn"]));
			this.tableRizMista = ((RizMistaDataTable)(base.Tables["RizMista"]));
			this.tableShp = ((ShpDataTable)(base.Tables["Shp"]));
			this.tableShpLink = ((ShpLinkDataTable)(base.Tables["ShpLink"]));
			this.tableShpObj = ((ShpObjDataTable)(base.Tables["ShpObj"]));
			this.tableShpObjData = ((ShpObjDataDataTable)(base.Tables["ShpObjData"]));
			this.tableShpObr = ((ShpObrDataTable)(base.Tables["ShpObr"]));
			this.tableShpSkup = ((ShpSkupDataTable)(base.Tables["ShpSkup"]));
			this.tableShpZdroje = ((ShpZdrojeDataTable)(base.Tables["ShpZdroje"]));
			this.tableSklady = ((SkladyDataTable)(base.Tables["Sklady"]));
			this.tableSkp = ((SkpDataTable)(base.Tables["Skp"]));
			this.tableSkupiny = ((SkupinyDataTable)(base.Tables["Skupiny"]));
			this.tableSluzby = ((SluzbyDataTable)(base.Tables["Sluzby"]));
			this.tableSluzbyPar = ((SluzbyParDataTable)(base.Tables["SluzbyPar"]));
			this.tableSluzbyStav = ((SluzbyStavDataTable)(base.Tables["SluzbyStav"]));
			this.tableSmlouvy = ((SmlouvyDataTable)(base.Tables["Smlouvy"]));
			this.tableSoub = ((SoubDataTable)(base.Tables["Soub"]));
			this.tableSpoje = ((SpojeDataTable)(base.Tables["Spoje"]));
			this.tableTpOpa = ((TpOpaDataTable)(base.Tables["TpOpa"]));
			this.tableTpOpaPol = ((TpOpaPolDataTable)(base.Tables["TpOpaPol"]));
			this.tableTpOpaVaz = ((TpOpaVazDataTable)(base.Tables["TpOpaVaz"]));
			this.tableTpTxt = ((TpTxtDataTable)(base.Tables["TpTxt"]));
			this.tableTpTxtVaz = ((TpTxtVazDataTable)(base.Tables["TpTxtVaz"]));
			this.tableTxt = ((TxtDataTable)(base.Tables["Txt"]));
			this.tableTypy = ((TypyDataTable)(base.Tables["Typy"]));
			this.tableUcelUziti = ((UcelUzitiDataTable)(base.Tables["UcelUziti"]));
			this.tableUdal = ((UdalDataTable)(base.Tables["Udal"]));
			this.tableUdalObr = ((UdalObrDataTable)(base.Tables["UdalObr"]));
			this.tableUdalZakr = ((UdalZakrDataTable)(base.Tables["UdalZakr"]));
			this.tableUlozeniNL = ((UlozeniNLDataTable)(base.Tables["UlozeniNL"]));
			this.tableUzle = ((UzleDataTable)(base.Tables["Uzle"]));
			this.tableVlaky = ((VlakyDataTable)(base.Tables["Vlaky"]));
			this.tableVlakyBody = ((VlakyBodyDataTable)(base.Tables["VlakyBody"]));
			this.tableVlakySpec = ((VlakySpecDataTable)(base.Tables["VlakySpec"]));
			this.tableVlakySpecVozidla = ((VlakySpecVozidlaDataTable)(base.Tables["VlakySpecVozidla"]));
			this.tableVlakySpecVozy = ((VlakySpecVozyDataTable)(base.Tables["VlakySpecVozy"]));
			this.tableVlakyUseky = ((VlakyUsekyDataTable)(base.Tables["VlakyUseky"]));
			this.tableVlakyVozidla = ((VlakyVozidlaDataTable)(base.Tables["VlakyVozidla"]));
			this.tableVlakyVozy = ((VlakyVozyDataTable)(base.Tables["VlakyVozy"]));
			this.tableVlakyVozyOrg = ((VlakyVozyOrgDataTable)(base.Tables["VlakyVozyOrg"]));
			this.tableVlakyVozyTypy = ((VlakyVozyTypyDataTable)(base.Tables["VlakyVozyTypy"]));
			// The vw_ tables are fetched and cast exactly like the others. Their names keep the
			// lower-case prefix, so lookups must match that spelling. Every vw_ class is a
			// one-line class that copies only a name.
			this.tablevw_AnPrj = ((vw_AnPrjDataTable)(base.Tables["vw_AnPrj"]));
			this.tablevw_AnVystHrany = ((vw_AnVystHranyDataTable)(base.Tables["vw_AnVystHrany"]));
			this.tablevw_AnVystUdal = ((vw_AnVystUdalDataTable)(base.Tables["vw_AnVystUdal"]));
			this.tablevw_AnVystZdroje = ((vw_AnVystZdrojeDataTable)(base.Tables["vw_AnVystZdroje"]));
			this.tablevw_Budovy = ((vw_BudovyDataTable)(base.Tables["vw_Budovy"]));
			this.tablevw_Funkce = ((vw_FunkceDataTable)(base.Tables["vw_Funkce"]));
			this.tablevw_Kp = ((vw_KpDataTable)(base.Tables["vw_Kp"]));
			this.tablevw_KpData = ((vw_KpDataDataTable)(base.Tables["vw_KpData"]));
			this.tablevw_KpObj = ((vw_KpObjDataTable)(base.Tables["vw_KpObj"]));
			this.tablevw_OhrozDusl = ((vw_OhrozDuslDataTable)(base.Tables["vw_OhrozDusl"]));
			this.tablevw_Ohrozeni = ((vw_OhrozeniDataTable)(base.Tables["vw_Ohrozeni"]));
			this.tablevw_OhrozPric = ((vw_OhrozPricDataTable)(base.Tables["vw_OhrozPric"]));
			this.tablevw_OrgAdresy = ((vw_OrgAdresyDataTable)(base.Tables["vw_OrgAdresy"]));
			this.tablevw_OrgOsoby = ((vw_OrgOsobyDataTable)(base.Tables["vw_OrgOsoby"]));
			this.tablevw_OrgSouc = ((vw_OrgSoucDataTable)(base.Tables["vw_OrgSouc"]));
			this.tablevw_OrgSpoje = ((vw_OrgSpojeDataTable)(base.Tables["vw_OrgSpoje"]));
			this.tablevw_OrgStrukt = ((vw_OrgStruktDataTable)(base.Tables["vw_OrgStrukt"]));
			this.tablevw_OrgStruktOsoby = ((vw_OrgStruktOsobyDataTable)(base.Tables["vw_OrgStruktOsoby"]));
			this.tablevw_Osoby = ((vw_OsobyDataTable)(base.Tables["vw_Osoby"]));
			this.tablevw_OsobyAdresy = ((vw_OsobyAdresyDataTable)(base.Tables["vw_OsobyAdresy"]));
			this.tablevw_OsobySpoje = ((vw_OsobySpojeDataTable)(base.Tables["vw_OsobySpoje"]));
			this.tablevw_PocetPrac = ((vw_PocetPracDataTable)(base.Tables["vw_PocetPrac"]));
			this.tablevw_Potreby = ((vw_PotrebyDataTable)(base.Tables["vw_Potreby"]));
			this.tablevw_ShpData = ((vw_ShpDataDataTable)(base.Tables["vw_ShpData"]));
			this.tablevw_ShpMaxCount = ((vw_ShpMaxCountDataTable)(base.Tables["vw_ShpMaxCount"]));
			this.tablevw_SluzbyStav = ((vw_SluzbyStavDataTable)(base.Tables["vw_SluzbyStav"]));
			this.tablevw_Smlouvy = ((vw_SmlouvyDataTable)(base.Tables["vw_Smlouvy"]));
			this.tablevw_UlozeniNL = ((vw_UlozeniNLDataTable)(base.Tables["vw_UlozeniNL"]));
			this.tablevw_Zasoby = ((vw_ZasobyDataTable)(base.Tables["vw_Zasoby"]));
			this.tablevw_Zpr = ((vw_ZprDataTable)(base.Tables["vw_Zpr"]));
			// The last block binds the Vzd, Zasoby, Zkr, Zpr and ZpravyOde/ZpravyPri tables.
			// ZpravyOde and ZpravyPri are the two message tables defined in full further on.
			this.tableVzdAkt = ((VzdAktDataTable)(base.Tables["VzdAkt"]));
			this.tableVzdKod = ((VzdKodDataTable)(base.Tables["VzdKod"]));
			this.tableVzdUkol = ((VzdUkolDataTable)(base.Tables["VzdUkol"]));
			this.tableZasoby = ((ZasobyDataTable)(base.Tables["Zasoby"]));
			this.tableZkr = ((ZkrDataTable)(base.Tables["Zkr"]));
			this.tableZpr = ((ZprDataTable)(base.Tables["Zpr"]));
			this.tableZpravyOde = ((ZpravyOdeDataTable)(base.Tables["ZpravyOde"]));
			this.tableZpravyPri = ((ZpravyPriDataTable)(base.Tables["ZpravyPri"]));
		}

		/// <summary>
		/// Handler with the CollectionChangeEventHandler signature. It keeps the typed fields in
		/// line with the Tables collection after a table leaves it. The sender is not read; only
		/// the action in the event args decides whether anything happens.
		/// </summary>
		private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
			// Only a Remove triggers a rebind. Add and Refresh leave every field as it was, so a
			// table added to the collection later stays unbound until InitVars runs again by some
			// other path.
			if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
				// Rebinding with initTable true resets the removed table's field to null, because
				// its name no longer resolves. It also runs KpObj's InitVars again if that table
				// is still present.
				this.InitVars();
			}
		}

		/// <summary>
		/// Each of these event classes derives from EventArgs and adds no members. An instance
		/// carries no row and no action, so a handler can tell only which view it stands for by its
		/// class. This first one pairs with vw_Kp.
		/// </summary>
		public class vw_KpRowChangeEvent : global::System.EventArgs { }
		public class vw_KpDataRowChangeEvent : global::System.EventArgs { }
		public class vw_KpObjRowChangeEvent : global::System.EventArgs { }
		/// <summary>
		/// The remaining view event classes follow the same empty pattern, one per vw_ table name.
		/// None of them holds data or overrides anything from EventArgs.
		/// </summary>
		public class vw_ZasobyRowChangeEvent : global::System.EventArgs { }
		public class vw_PotrebyRowChangeEvent : global::System.EventArgs { }
		public class vw_SluzbyStavRowChangeEvent : global::System.EventArgs { }
		public class vw_OhrozeniRowChangeEvent : global::System.EventArgs { }
		public class vw_OhrozPricRowChangeEvent : global::System.EventArgs { }
		public class vw_OhrozDuslRowChangeEvent : global::System.EventArgs { }
		public class vw_ZprRowChangeEvent : global::System.EventArgs { }
		public class vw_ShpDataRowChangeEvent : global::System.EventArgs { }
		public class vw_OrgOsobyRowChangeEvent : global::System.EventArgs { }
		public class vw_PocetPracRowChangeEvent : global::System.EventArgs { }
		public class vw_OsobyRowChangeEvent : global::System.EventArgs { }
		public class vw_OrgAdresyRowChangeEvent : global::System.EventArgs { }
		public class vw_OrgSoucRowChangeEvent : global::System.EventArgs { }
		public class vw_OrgSpojeRowChangeEvent : global::System.EventArgs { }
		public class vw_OrgStruktOsobyRowChangeEvent : global::System.EventArgs { }
		public class vw_OsobyAdresyRowChangeEvent : global::System.EventArgs { }
		public class vw_OsobySpojeRowChangeEvent : global::System.EventArgs { }
		public class vw_OrgStruktRowChangeEvent : global::System.EventArgs { }
		public class vw_ShpMaxCountRowChangeEvent : global::System.EventArgs { }
		public class vw_UlozeniNLRowChangeEvent : global::System.EventArgs { }
		/// <summary>
		/// This is the last of the empty view event classes. Like the rest, it can be built with
		/// its implicit public parameterless constructor and carries nothing.
		/// </summary>
		public class vw_SmlouvyRowChangeEvent : global::System.EventArgs { }

		/// <summary>
		/// Row type for the KpObj table, with no members beyond DataRow. The internal constructor
		/// takes the DataRowBuilder that DataTable passes to NewRowFromBuilder, so rows come from
		/// KpObjDataTable.NewRow rather than being built directly by outside code.
		/// </summary>
		public class KpObjRow : global::System.Data.DataRow {
			internal KpObjRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		/// <summary>
		/// Doc, Kp, Obr, Skupiny, Soub, Typy and Zpr each have a row class here but a one-line
		/// table class without a NewRowFromBuilder override. NewRow on those tables therefore
		/// returns plain DataRow objects, and these row classes are built only where code calls
		/// their constructor with a builder.
		/// </summary>
		public class DocRow : global::System.Data.DataRow {
			internal DocRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		public class KpRow : global::System.Data.DataRow {
			internal KpRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		public class ObrRow : global::System.Data.DataRow {
			internal ObrRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		public class SkupinyRow : global::System.Data.DataRow {
			internal SkupinyRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		public class SoubRow : global::System.Data.DataRow {
			internal SoubRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		public class TypyRow : global::System.Data.DataRow {
			internal TypyRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		public class ZprRow : global::System.Data.DataRow {
			internal ZprRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		/// <summary>
		/// Row type produced by KanEventDataTable.NewRowFromBuilder. NewKanEventRow depends on this
		/// type to cast the result of NewRow without throwing.
		/// </summary>
		public class KanEventRow : global::System.Data.DataRow {
			internal KanEventRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}
		/// <summary>
		/// Row type produced by ZpravyPriDataTable.NewRowFromBuilder. NewZpravyPriRow depends on it
		/// in the same way KanEvent's helper depends on KanEventRow.
		/// </summary>
		public class ZpravyPriRow : global::System.Data.DataRow {
			internal ZpravyPriRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
		}

		/// <summary>
		/// Each one-line table class below has only an internal constructor, which passes the given
		/// table's TableName to DataTable(string). The new instance gets that name and nothing
		/// else: none of the argument's columns, rows, keys or DataSet membership. A null argument
		/// throws NullReferenceException when table.TableName is read. No public constructor
		/// exists, so code outside the assembly cannot create these classes directly.
		/// </summary>
		public class AdresyDataTable : global::System.Data.DataTable { internal AdresyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnHranyDataTable : global::System.Data.DataTable { internal AnHranyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnHranyPozDataTable : global::System.Data.DataTable { internal AnHranyPozDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnPrjDataTable : global::System.Data.DataTable { internal AnPrjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnPrjRozDataTable : global::System.Data.DataTable { internal AnPrjRozDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnPrjSkupDataTable : global::System.Data.DataTable { internal AnPrjSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnPrjStruDataTable : global::System.Data.DataTable { internal AnPrjStruDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnUzlyDataTable : global::System.Data.DataTable { internal AnUzlyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnVystHranyDataTable : global::System.Data.DataTable { internal AnVystHranyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnVystPrjDataTable : global::System.Data.DataTable { internal AnVystPrjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnVystUdalDataTable : global::System.Data.DataTable { internal AnVystUdalDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnVystVazbyDataTable : global::System.Data.DataTable { internal AnVystVazbyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnVystZdrojeDataTable : global::System.Data.DataTable { internal AnVystZdrojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnZdrojeParDataTable : global::System.Data.DataTable { internal AnZdrojeParDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnZdrojePrjDataTable : global::System.Data.DataTable { internal AnZdrojePrjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class AnZdrojeStruDataTable : global::System.Data.DataTable { internal AnZdrojeStruDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class BudovyDataTable : global::System.Data.DataTable { internal BudovyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class CinnostiDataTable : global::System.Data.DataTable { internal CinnostiDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class CzCpaDataTable : global::System.Data.DataTable { internal CzCpaDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class CzNutsDataTable : global::System.Data.DataTable { internal CzNutsDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// DocDataTable adds no columns and no NewRowFromBuilder override. Its NewRow therefore
		/// yields a plain DataRow with whatever columns the instance holds, which is none when it
		/// comes from this constructor.
		/// </summary>
		public class DocDataTable : global::System.Data.DataTable { internal DocDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class DruhZasobDataTable : global::System.Data.DataTable { internal DruhZasobDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class DusledkyDataTable : global::System.Data.DataTable { internal DusledkyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class DuslSkupDataTable : global::System.Data.DataTable { internal DuslSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidDocDataTable : global::System.Data.DataTable { internal EvidDocDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidDoklDataTable : global::System.Data.DataTable { internal EvidDoklDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidDoklPolDataTable : global::System.Data.DataTable { internal EvidDoklPolDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidDoklPolVazDataTable : global::System.Data.DataTable { internal EvidDoklPolVazDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidInventDataTable : global::System.Data.DataTable { internal EvidInventDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidInventSkupDataTable : global::System.Data.DataTable { internal EvidInventSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class EvidSkladyDataTable : global::System.Data.DataTable { internal EvidSkladyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class FunkceDataTable : global::System.Data.DataTable { internal FunkceDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraDopravnyDataTable : global::System.Data.DataTable { internal InfraDopravnyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraKolejeDataTable : global::System.Data.DataTable { internal InfraKolejeDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraMostyDataTable : global::System.Data.DataTable { internal InfraMostyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraMostyOperyDataTable : global::System.Data.DataTable { internal InfraMostyOperyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraMostyPilireDataTable : global::System.Data.DataTable { internal InfraMostyPilireDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraMostyPoleDataTable : global::System.Data.DataTable { internal InfraMostyPoleDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraRampyDataTable : global::System.Data.DataTable { internal InfraRampyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraTrateDataTable : global::System.Data.DataTable { internal InfraTrateDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraTunelyDataTable : global::System.Data.DataTable { internal InfraTunelyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraUsekyDataTable : global::System.Data.DataTable { internal InfraUsekyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraVleckyDataTable : global::System.Data.DataTable { internal InfraVleckyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class InfraVleckyObrDataTable : global::System.Data.DataTable { internal InfraVleckyObrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class KanDelDataTable : global::System.Data.DataTable { internal KanDelDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// KanDel and KanExp stay one-liners, while KanEvent and KanSys, bound beside them in
		/// InitVars, are defined in full further on with columns and a key.
		/// </summary>
		public class KanExpDataTable : global::System.Data.DataTable { internal KanExpDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class KoefDopadDataTable : global::System.Data.DataTable { internal KoefDopadDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// KpDataTable copies only a name, unlike KpObjDataTable, which builds 82 columns and a key
		/// on nKpObj. No relation between the two tables is declared anywhere here.
		/// </summary>
		public class KpDataTable : global::System.Data.DataTable { internal KpDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class KpDataDataTable : global::System.Data.DataTable { internal KpDataDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class KpTabDataTable : global::System.Data.DataTable { internal KpTabDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapAtribDataTable : global::System.Data.DataTable { internal MapAtribDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapPodklDataTable : global::System.Data.DataTable { internal MapPodklDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapPodklDatDataTable : global::System.Data.DataTable { internal MapPodklDatDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapPodklSoubDataTable : global::System.Data.DataTable { internal MapPodklSoubDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapPodklZdrojeDataTable : global::System.Data.DataTable { internal MapPodklZdrojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapZakrDataTable : global::System.Data.DataTable { internal MapZakrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapZakrObjDataTable : global::System.Data.DataTable { internal MapZakrObjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapZakrSkupDataTable : global::System.Data.DataTable { internal MapZakrSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MapZakrVrstvyDataTable : global::System.Data.DataTable { internal MapZakrVrstvyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MJDataTable : global::System.Data.DataTable { internal MJDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class MnoRokDataTable : global::System.Data.DataTable { internal MnoRokDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class NdDataTable : global::System.Data.DataTable { internal NdDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class NebLatkyDataTable : global::System.Data.DataTable { internal NebLatkyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ObceDataTable : global::System.Data.DataTable { internal ObceDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ObrDataTable : global::System.Data.DataTable { internal ObrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ObrSkupDataTable : global::System.Data.DataTable { internal ObrSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OhrozBudDataTable : global::System.Data.DataTable { internal OhrozBudDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OhrozDuslDataTable : global::System.Data.DataTable { internal OhrozDuslDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OhrozeniDataTable : global::System.Data.DataTable { internal OhrozeniDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OhrozPricDataTable : global::System.Data.DataTable { internal OhrozPricDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OhrozSkupDataTable : global::System.Data.DataTable { internal OhrozSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// OrgSouc and OrgStrukt copy only a name. Org itself is defined later with two columns and
		/// a key on nOrg.
		/// </summary>
		public class OrgSoucDataTable : global::System.Data.DataTable { internal OrgSoucDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OrgStruktDataTable : global::System.Data.DataTable { internal OrgStruktDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OrpDataTable : global::System.Data.DataTable { internal OrpDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OsobyFunkceDataTable : global::System.Data.DataTable { internal OsobyFunkceDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class OsobyVojakDataTable : global::System.Data.DataTable { internal OsobyVojakDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class PotrebyDataTable : global::System.Data.DataTable { internal PotrebyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class PracovStruDataTable : global::System.Data.DataTable { internal PracovStruDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class PricinyDataTable : global::System.Data.DataTable { internal PricinyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ProstrDataTable : global::System.Data.DataTable { internal ProstrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ProstrObrDataTable : global::System.Data.DataTable { internal ProstrObrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ProstrParDataTable : global::System.Data.DataTable { internal ProstrParDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ProstrSouprDataTable : global::System.Data.DataTable { internal ProstrSouprDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ResDataTable : global::System.Data.DataTable { internal ResDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class RezortyDataTable : global::System.Data.DataTable { internal RezortyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class RizHodnDataTable : global::System.Data.DataTable { internal RizHodnDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class RizMistaDataTable : global::System.Data.DataTable { internal RizMistaDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// Shp and its related Shp tables are one-liners; only ShpZdroje, further on, defines
		/// columns, including the double X and Y columns.
		/// </summary>
		public class ShpDataTable : global::System.Data.DataTable { internal ShpDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ShpLinkDataTable : global::System.Data.DataTable { internal ShpLinkDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ShpObjDataTable : global::System.Data.DataTable { internal ShpObjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ShpObjDataDataTable : global::System.Data.DataTable { internal ShpObjDataDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ShpObrDataTable : global::System.Data.DataTable { internal ShpObrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ShpSkupDataTable : global::System.Data.DataTable { internal ShpSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SkladyDataTable : global::System.Data.DataTable { internal SkladyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SkpDataTable : global::System.Data.DataTable { internal SkpDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SkupinyDataTable : global::System.Data.DataTable { internal SkupinyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SluzbyDataTable : global::System.Data.DataTable { internal SluzbyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SluzbyParDataTable : global::System.Data.DataTable { internal SluzbyParDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SluzbyStavDataTable : global::System.Data.DataTable { internal SluzbyStavDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SmlouvyDataTable : global::System.Data.DataTable { internal SmlouvyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class SoubDataTable : global::System.Data.DataTable { internal SoubDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TpOpaDataTable : global::System.Data.DataTable { internal TpOpaDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TpOpaPolDataTable : global::System.Data.DataTable { internal TpOpaPolDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TpOpaVazDataTable : global::System.Data.DataTable { internal TpOpaVazDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TpTxtDataTable : global::System.Data.DataTable { internal TpTxtDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TpTxtVazDataTable : global::System.Data.DataTable { internal TpTxtVazDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TxtDataTable : global::System.Data.DataTable { internal TxtDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class TypyDataTable : global::System.Data.DataTable { internal TypyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class UcelUzitiDataTable : global::System.Data.DataTable { internal UcelUzitiDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class UdalDataTable : global::System.Data.DataTable { internal UdalDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class UdalObrDataTable : global::System.Data.DataTable { internal UdalObrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class UdalZakrDataTable : global::System.Data.DataTable { internal UdalZakrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class UlozeniNLDataTable : global::System.Data.DataTable { internal UlozeniNLDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// The ten Vlaky tables from here on all follow the one-line pattern and add no columns,
		/// key or row type.
		/// </summary>
		public class VlakyDataTable : global::System.Data.DataTable { internal VlakyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakyBodyDataTable : global::System.Data.DataTable { internal VlakyBodyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakySpecDataTable : global::System.Data.DataTable { internal VlakySpecDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakySpecVozidlaDataTable : global::System.Data.DataTable { internal VlakySpecVozidlaDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakySpecVozyDataTable : global::System.Data.DataTable { internal VlakySpecVozyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakyUsekyDataTable : global::System.Data.DataTable { internal VlakyUsekyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakyVozidlaDataTable : global::System.Data.DataTable { internal VlakyVozidlaDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakyVozyDataTable : global::System.Data.DataTable { internal VlakyVozyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakyVozyOrgDataTable : global::System.Data.DataTable { internal VlakyVozyOrgDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VlakyVozyTypyDataTable : global::System.Data.DataTable { internal VlakyVozyTypyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// Each vw_ table class is a one-liner as well, so it builds no columns itself. This
		/// differs from the view event classes above, which are separate EventArgs types and are
		/// not tied to these tables by any code here.
		/// </summary>
		public class vw_AnPrjDataTable : global::System.Data.DataTable { internal vw_AnPrjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_AnVystHranyDataTable : global::System.Data.DataTable { internal vw_AnVystHranyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_AnVystUdalDataTable : global::System.Data.DataTable { internal vw_AnVystUdalDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_AnVystZdrojeDataTable : global::System.Data.DataTable { internal vw_AnVystZdrojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_BudovyDataTable : global::System.Data.DataTable { internal vw_BudovyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_FunkceDataTable : global::System.Data.DataTable { internal vw_FunkceDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_KpDataTable : global::System.Data.DataTable { internal vw_KpDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_KpDataDataTable : global::System.Data.DataTable { internal vw_KpDataDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_KpObjDataTable : global::System.Data.DataTable { internal vw_KpObjDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OhrozDuslDataTable : global::System.Data.DataTable { internal vw_OhrozDuslDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OhrozeniDataTable : global::System.Data.DataTable { internal vw_OhrozeniDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OhrozPricDataTable : global::System.Data.DataTable { internal vw_OhrozPricDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OrgAdresyDataTable : global::System.Data.DataTable { internal vw_OrgAdresyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OrgOsobyDataTable : global::System.Data.DataTable { internal vw_OrgOsobyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OrgSoucDataTable : global::System.Data.DataTable { internal vw_OrgSoucDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OrgSpojeDataTable : global::System.Data.DataTable { internal vw_OrgSpojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OrgStruktDataTable : global::System.Data.DataTable { internal vw_OrgStruktDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OrgStruktOsobyDataTable : global::System.Data.DataTable { internal vw_OrgStruktOsobyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OsobyDataTable : global::System.Data.DataTable { internal vw_OsobyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OsobyAdresyDataTable : global::System.Data.DataTable { internal vw_OsobyAdresyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_OsobySpojeDataTable : global::System.Data.DataTable { internal vw_OsobySpojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_PocetPracDataTable : global::System.Data.DataTable { internal vw_PocetPracDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_PotrebyDataTable : global::System.Data.DataTable { internal vw_PotrebyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_ShpDataDataTable : global::System.Data.DataTable { internal vw_ShpDataDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_ShpMaxCountDataTable : global::System.Data.DataTable { internal vw_ShpMaxCountDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_SluzbyStavDataTable : global::System.Data.DataTable { internal vw_SluzbyStavDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_SmlouvyDataTable : global::System.Data.DataTable { internal vw_SmlouvyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_UlozeniNLDataTable : global::System.Data.DataTable { internal vw_UlozeniNLDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_ZasobyDataTable : global::System.Data.DataTable { internal vw_ZasobyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class vw_ZprDataTable : global::System.Data.DataTable { internal vw_ZprDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// The Vzd tables and those that follow up to Zpr end the one-line group. Each still
		/// carries only the name-copying constructor.
		/// </summary>
		public class VzdAktDataTable : global::System.Data.DataTable { internal VzdAktDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VzdKodDataTable : global::System.Data.DataTable { internal VzdKodDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class VzdUkolDataTable : global::System.Data.DataTable { internal VzdUkolDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ZasobyDataTable : global::System.Data.DataTable { internal ZasobyDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		public class ZkrDataTable : global::System.Data.DataTable { internal ZkrDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }
		/// <summary>
		/// ZprDataTable, the last one-liner, has no override either. The ZprRow class above is
		/// therefore not what its NewRow returns.
		/// </summary>
		public class ZprDataTable : global::System.Data.DataTable { internal ZprDataTable(global::System.Data.DataTable table) : base(table.TableName) { } }

		public partial class KpObjDataTable {
			/// <summary>
			/// Private DataColumn fields, one named after each of the 82 columns InitClass adds,
			/// declared in the same order. Nothing in this class assigns them, so they stay null
			/// until some other code sets them.
			/// </summary>
			private global::System.Data.DataColumn columnDes001, columnDes002, columnDes003, columnDes004, columnGidKpObj, columnGidTemplKpObj, columnGidUzlu, columngKpObj, columnChar001, columnChar002, columnInt001, columnInt002, columnInt003, columnJeNazSkryt, columnJeNovaSekce, columnJeOpaList, columnJeOpaOdp, columnJeOpaPop, columnJeOpaUko, columnJeProstrBil, columnJeProstrHarm, columnJeProstrList, columnJeSilyBil, columnJeSilyHarm, columnJeSilyList, columnJeSloList, columnJeSloOdp, columnJeSloPop, columnJeSloUko, columnJeSpojRadky, columnJeUkoHarm, columnJeUkoList, columnJeZahlaviSkryt, columnJeZapatiSkryt, columnKodSestavy, columnKodTab, columnKodTypuKpObj, columnLog001, columnLog002, columnLog003, columnLog004, columnLog005, columnLog006, columnLog007, columnLog008, columnLog009, columnLog010, columnLog011, columnLog012, columnLog013, columnLog014, columnLog015, columnLog016, columnLog017, columnLog018, columnLog019, columnLog020, columnNazKpObj, columnNazZalozky, columnnDocKomentar, columnnDocPopKpOb, columnnDocPopKpObZa, columnnKp, columnnKpObj, columnnKpObjVys, columnnObr, columnnSkupiny, columnnSoub, columnnTypuKpObj, columnnTypuKpObj2, columnnTypuKrizStavu, columnnUzlu, columnnZpr, columnPorKpObj, columnTabSirka, columnw_datins, columnw_datupd, columnw_del, columnw_osoins, columnw_osoupd, columnw_upd, columnWbsKpObj;

			/// <summary>
			/// Builds a complete KpObj table. The name is set first so the table is already named
			/// "KpObj" when columns are added. That name must match the lookup key WIDB.InitVars
			/// uses, or the typed field ends up null. InitClass runs between BeginInit and EndInit,
			/// DataTable's initialization bracket.
			/// </summary>
			public KpObjDataTable() {
				this.TableName = "KpObj";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// This constructor skips InitClass, so the result has the source table's name but no
			/// columns, no InitVars call and no primary key.
			/// </summary>
			internal KpObjDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			/// <summary>
			/// Adds the 82 typed columns, calls this class's own InitVars, then sets the primary
			/// key. Columns.Add(name, type) fixes each column's DataType, so values stored later
			/// must be convertible to it. The column order here also fixes each column's ordinal in
			/// ItemArray, from Des001 at 0 to WbsKpObj at 81.
			/// </summary>
			private void InitClass() {
				// The four Des columns are decimal, the only decimal columns in this table. They
				// keep exact decimal values rather than the double type that ShpZdroje uses for X
				// and Y.
				base.Columns.Add("Des001", typeof(decimal));
				base.Columns.Add("Des002", typeof(decimal));
				base.Columns.Add("Des003", typeof(decimal));
				base.Columns.Add("Des004", typeof(decimal));
				// GidKpObj, GidTemplKpObj, GidUzlu and gKpObj are all plain strings. Nothing here
				// restricts their length or form.
				base.Columns.Add("GidKpObj", typeof(string));
				base.Columns.Add("GidTemplKpObj", typeof(string));
				base.Columns.Add("GidUzlu", typeof(string));
				base.Columns.Add("gKpObj", typeof(string));
				base.Columns.Add("Char001", typeof(string));
				base.Columns.Add("Char002", typeof(string));
				// The three Int columns hold int values; a value outside Int32 range cannot be
				// stored in them.
				base.Columns.Add("Int001", typeof(int));
				base.Columns.Add("Int002", typeof(int));
				base.Columns.Add("Int003", typeof(int));
				// The Je columns are stored as strings, not as bool. Their values are text, and
				// code reading them must compare strings rather than test a boolean.
				base.Columns.Add("JeNazSkryt", typeof(string));
				base.Columns.Add("JeNovaSekce", typeof(string));
				base.Columns.Add("JeOpaList", typeof(string));
				base.Columns.Add("JeOpaOdp", typeof(string));
				base.Columns.Add("JeOpaPop", typeof(string));
				base.Columns.Add("JeOpaUko", typeof(string));
				base.Columns.Add("JeProstrBil", typeof(string));
				base.Columns.Add("JeProstrHarm", typeof(string));
				base.Columns.Add("JeProstrList", typeof(string));
				base.Columns.Add("JeSilyBil", typeof(string));
				base.Columns.Add("JeSilyHarm", typeof(string));
				base.Columns.Add("JeSilyList", typeof(string));
				base.Columns.Add("JeSloList", typeof(string));
				base.Columns.Add("JeSloOdp", typeof(string));
				base.Columns.Add("JeSloPop", typeof(string));
				base.Columns.Add("JeSloUko", typeof(string));
				base.Columns.Add("JeSpojRadky", typeof(string));
				base.Columns.Add("JeUkoHarm", typeof(string));
				base.Columns.Add("JeUkoList", typeof(string));
				base.Columns.Add("JeZahlaviSkryt", typeof(string));
				base.Columns.Add("JeZapatiSkryt", typeof(string));
				// KodSestavy, KodTab and KodTypuKpObj are int columns, unlike the Je flag columns
				// around them, which are text.
				base.Columns.Add("KodSestavy", typeof(int));
				base.Columns.Add("KodTab", typeof(int));
				base.Columns.Add("KodTypuKpObj", typeof(int));
				// Twenty Log columns, Log001 through Log020, all typed string, like the Je
				// columns.
				base.Columns.Add("Log001", typeof(string));
				base.Columns.Add("Log002", typeof(string));
				base.Columns.Add("Log003", typeof(string));
				base.Columns.Add("Log004", typeof(string));
				base.Columns.Add("Log005", typeof(string));
				base.Columns.Add("Log006", typeof(string));
				base.Columns.Add("Log007", typeof(string));
				base.Columns.Add("Log008", typeof(string));
				base.Columns.Add("Log009", typeof(string));
				base.Columns.Add("Log010", typeof(string));
				base.Columns.Add("Log011", typeof(string));
				base.Columns.Add("Log012", typeof(string));
				base.Columns.Add("Log013", typeof(string));
				base.Columns.Add("Log014", typeof(string));
				base.Columns.Add("Log015", typeof(string));
				base.Columns.Add("Log016", typeof(string));
				base.Columns.Add("Log017", typeof(string));
				base.Columns.Add("Log018", typeof(string));
				base.Columns.Add("Log019", typeof(string));
				base.Columns.Add("Log020", typeof(string));
				// NazKpObj and NazZalozky are unbounded strings. Unlike KanEvent's TextEvent or
				// ZpravyPri's TextZpravy, no MaxLength is set here.
				base.Columns.Add("NazKpObj", typeof(string));
				base.Columns.Add("NazZalozky", typeof(string));
				// The n columns are all int. nKpObj among them becomes the primary key below; the
				// others carry no constraint in this class, so nothing checks them against other
				// tables' keys.
				base.Columns.Add("nDocKomentar", typeof(int));
				base.Columns.Add("nDocPopKpOb", typeof(int));
				base.Columns.Add("nDocPopKpObZa", typeof(int));
				base.Columns.Add("nKp", typeof(int));
				base.Columns.Add("nKpObj", typeof(int));
				base.Columns.Add("nKpObjVys", typeof(int));
				base.Columns.Add("nObr", typeof(int));
				base.Columns.Add("nSkupiny", typeof(int));
				base.Columns.Add("nSoub", typeof(int));
				base.Columns.Add("nTypuKpObj", typeof(int));
				base.Columns.Add("nTypuKpObj2", typeof(int));
				base.Columns.Add("nTypuKrizStavu", typeof(int));
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("nZpr", typeof(int));
				base.Columns.Add("PorKpObj", typeof(int));
				base.Columns.Add("TabSirka", typeof(int));
				// The w_ columns are two DateTime and four string columns. Their order here (w_del
				// before w_osoins) differs from AnZdroje, AnZdrojeSkup, AnZdrojeSkupPol and
				// ZpravyPri, where w_del follows w_osoupd. Positional access to the same name
				// gives different ordinals across these tables, while access by name is
				// unaffected.
				base.Columns.Add("w_datins", typeof(System.DateTime));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				base.Columns.Add("w_del", typeof(string));
				base.Columns.Add("w_osoins", typeof(string));
				base.Columns.Add("w_osoupd", typeof(string));
				base.Columns.Add("w_upd", typeof(string));
				// WbsKpObj is the 82nd and last column, at ordinal 81.
				base.Columns.Add("WbsKpObj", typeof(string));
				// This class's own InitVars runs once every column exists and before the key is
				// set. WIDB.InitVars(true) calls the same method again on the bound table whenever
				// the DataSet rebinds.
				this.InitVars();
				// Setting PrimaryKey on DataTable adds a unique constraint on nKpObj and sets its
				// AllowDBNull to false. Adding a row whose nKpObj repeats an existing one throws
				// ConstraintException, and one with nKpObj unset throws NoNullAllowedException.
				// The column is found by name, so it has to be added before this line or the
				// lookup returns null.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nKpObj"] };
			}

			/// <summary>
			/// DataTable calls this whenever it builds a row, through NewRow and through loading.
			/// Every row in this table is therefore a KpObjRow and can be cast to that type.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new KpObjRow(builder);
			}

			/// <summary>
			/// Reports KpObjRow as the row type; DataTable uses it when it builds typed row arrays
			/// for this table.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(KpObjRow);
			}
		}

		/// <summary>
		/// Full definition of the AnZdroje table: 13 columns, a key on nAnZdroje and a typed getter
		/// per column. It declares no NewRowFromBuilder override, so its rows are plain DataRow
		/// objects.
		/// </summary>
		public class AnZdrojeDataTable : global::System.Data.DataTable {
			/// <summary>
			/// Same construction order as KpObjDataTable: name first, then InitClass inside
			/// BeginInit/EndInit. The "AnZdroje" name must match the key InitVars uses for
			/// tableAnZdroje.
			/// </summary>
			public AnZdrojeDataTable() {
				this.TableName = "AnZdroje";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// A table made through this constructor has no columns, so every Column getter below
			/// returns null on it.
			/// </summary>
			internal AnZdrojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			/// <summary>
			/// Each getter looks its column up by name on every call instead of caching a field.
			/// The result is null when the column is absent, so callers that pass it on, for
			/// example to a row indexer, must first ensure the table was built through the public
			/// constructor.
			/// </summary>
			public global::System.Data.DataColumn nAnZdrojeColumn { get { return base.Columns["nAnZdroje"]; } }
			public global::System.Data.DataColumn gAnZdrojeColumn { get { return base.Columns["gAnZdroje"]; } }
			public global::System.Data.DataColumn w_datinsColumn { get { return base.Columns["w_datins"]; } }
			public global::System.Data.DataColumn w_datupdColumn { get { return base.Columns["w_datupd"]; } }
			public global::System.Data.DataColumn w_osoinsColumn { get { return base.Columns["w_osoins"]; } }
			public global::System.Data.DataColumn w_osoupdColumn { get { return base.Columns["w_osoupd"]; } }
			public global::System.Data.DataColumn w_delColumn { get { return base.Columns["w_del"]; } }
			public global::System.Data.DataColumn w_updColumn { get { return base.Columns["w_upd"]; } }
			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			/// <summary>
			/// KodTypu is an int column, unlike the string Je flags in KpObj; IdeAnZdroje,
			/// NazAnZdroje and KodMobEmail that follow are strings with no MaxLength.
			/// </summary>
			public global::System.Data.DataColumn KodTypuColumn { get { return base.Columns["KodTypu"]; } }
			public global::System.Data.DataColumn IdeAnZdrojeColumn { get { return base.Columns["IdeAnZdroje"]; } }
			public global::System.Data.DataColumn NazAnZdrojeColumn { get { return base.Columns["NazAnZdroje"]; } }
			public global::System.Data.DataColumn KodMobEmailColumn { get { return base.Columns["KodMobEmail"]; } }

			/// <summary>
			/// Unlike KpObj's InitClass, this one makes no InitVars call; the class relies entirely
			/// on the name-based getters above.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nAnZdroje", typeof(int));
				base.Columns.Add("gAnZdroje", typeof(string));
				base.Columns.Add("w_datins", typeof(System.DateTime));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				base.Columns.Add("w_osoins", typeof(string));
				base.Columns.Add("w_osoupd", typeof(string));
				base.Columns.Add("w_del", typeof(string));
				base.Columns.Add("w_upd", typeof(string));
				// nUzlu is a plain int column. No constraint ties it to the Uzle table's nUzlu
				// key, so any int value is accepted.
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("KodTypu", typeof(int));
				base.Columns.Add("IdeAnZdroje", typeof(string));
				base.Columns.Add("NazAnZdroje", typeof(string));
				base.Columns.Add("KodMobEmail", typeof(string));
				// The key makes nAnZdroje unique and non-null, as with KpObj. Two rows with
				// nAnZdroje 7 cannot both be added, and the second Rows.Add throws
				// ConstraintException.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nAnZdroje"] };
			}
		}

		/// <summary>
		/// Full definition of the AnZdrojeSkup table: 11 columns and a key on nAnZdrojeSkup, with
		/// the same w_ columns and order as AnZdroje.
		/// </summary>
		public class AnZdrojeSkupDataTable : global::System.Data.DataTable {
			/// <summary>
			/// Built in the same order as the other full tables; "AnZdrojeSkup" is the name
			/// InitVars looks up for tableAnZdrojeSkup.
			/// </summary>
			public AnZdrojeSkupDataTable() {
				this.TableName = "AnZdrojeSkup";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// Like the other internal constructors, this one yields a column-less table on which
			/// the getters below return null.
			/// </summary>
			internal AnZdrojeSkupDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nAnZdrojeSkupColumn { get { return base.Columns["nAnZdrojeSkup"]; } }
			public global::System.Data.DataColumn gAnZdrojeSkupColumn { get { return base.Columns["gAnZdrojeSkup"]; } }
			public global::System.Data.DataColumn w_datinsColumn { get { return base.Columns["w_datins"]; } }
			public global::System.Data.DataColumn w_datupdColumn { get { return base.Columns["w_datupd"]; } }
			public global::System.Data.DataColumn w_osoinsColumn { get { return base.Columns["w_osoins"]; } }
			public global::System.Data.DataColumn w_osoupdColumn { get { return base.Columns["w_osoupd"]; } }
			public global::System.Data.DataColumn w_delColumn { get { return base.Columns["w_del"]; } }
			public global::System.Data.DataColumn w_updColumn { get { return base.Columns["w_upd"]; } }
			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			/// <summary>
			/// KodTypuSkup is the int column here, in the place KodTypu takes in AnZdroje.
			/// </summary>
			public global::System.Data.DataColumn KodTypuSkupColumn { get { return base.Columns["KodTypuSkup"]; } }
			public global::System.Data.DataColumn NazAnZdrojeSkupColumn { get { return base.Columns["NazAnZdrojeSkup"]; } }

			/// <summary>
			/// Adds 11 columns in the order the getters list them, then the key. Positional access
			/// uses this order: nAnZdrojeSkup sits at ordinal 0 and NazAnZdrojeSkup at ordinal 10.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nAnZdrojeSkup", typeof(int));
				base.Columns.Add("gAnZdrojeSkup", typeof(string));
				base.Columns.Add("w_datins", typeof(System.DateTime));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				base.Columns.Add("w_osoins", typeof(string));
				base.Columns.Add("w_osoupd", typeof(string));
				base.Columns.Add("w_del", typeof(string));
				base.Columns.Add("w_upd", typeof(string));
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("KodTypuSkup", typeof(int));
				base.Columns.Add("NazAnZdrojeSkup", typeof(string));
				// The key makes nAnZdrojeSkup unique and non-null.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nAnZdrojeSkup"] };
			}
		}

		/// <summary>
		/// Full definition of the AnZdrojeSkupPol table: 11 columns, including the int columns
		/// nAnZdrojeSkup and nAnZdroje, keyed on nAnZdrojeSkupPol.
		/// </summary>
		public class AnZdrojeSkupPolDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "AnZdrojeSkupPol" must match the lookup key InitVars uses for tableAnZdrojeSkupPol.
			/// </summary>
			public AnZdrojeSkupPolDataTable() {
				this.TableName = "AnZdrojeSkupPol";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// Yields a column-less table; the nAnZdrojeSkupColumn and nAnZdrojeColumn getters then
			/// return null along with the rest.
			/// </summary>
			internal AnZdrojeSkupPolDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nAnZdrojeSkupPolColumn { get { return base.Columns["nAnZdrojeSkupPol"]; } }
			public global::System.Data.DataColumn gAnZdrojeSkupPolColumn { get { return base.Columns["gAnZdrojeSkupPol"]; } }
			public global::System.Data.DataColumn w_datinsColumn { get { return base.Columns["w_datins"]; } }
			public global::System.Data.DataColumn w_datupdColumn { get { return base.Columns["w_datupd"]; } }
			public global::System.Data.DataColumn w_osoinsColumn { get { return base.Columns["w_osoins"]; } }
			public global::System.Data.DataColumn w_osoupdColumn { get { return base.Columns["w_osoupd"]; } }
			public global::System.Data.DataColumn w_delColumn { get { return base.Columns["w_del"]; } }
			public global::System.Data.DataColumn w_updColumn { get { return base.Columns["w_upd"]; } }
			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			/// <summary>
			/// These two getters expose the columns that hold the numbers AnZdrojeSkup and AnZdroje
			/// use as their keys. This class declares no DataRelation for them.
			/// </summary>
			public global::System.Data.DataColumn nAnZdrojeSkupColumn { get { return base.Columns["nAnZdrojeSkup"]; } }
			public global::System.Data.DataColumn nAnZdrojeColumn { get { return base.Columns["nAnZdroje"]; } }

			/// <summary>
			/// Adds the columns and the key only. No ForeignKeyConstraint is created, so a row may
			/// carry an nAnZdrojeSkup or nAnZdroje value that matches no row in those tables, and
			/// deleting a parent row does not touch rows here.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nAnZdrojeSkupPol", typeof(int));
				base.Columns.Add("gAnZdrojeSkupPol", typeof(string));
				base.Columns.Add("w_datins", typeof(System.DateTime));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				base.Columns.Add("w_osoins", typeof(string));
				base.Columns.Add("w_osoupd", typeof(string));
				base.Columns.Add("w_del", typeof(string));
				base.Columns.Add("w_upd", typeof(string));
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("nAnZdrojeSkup", typeof(int));
				base.Columns.Add("nAnZdroje", typeof(int));
				// Only nAnZdrojeSkupPol is unique. Several rows may share the same nAnZdrojeSkup
				// and nAnZdroje pair, because no constraint covers that pair.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nAnZdrojeSkupPol"] };
			}
		}

		/// <summary>
		/// Full definition of the KanEvent table: seven columns, a key on nKanEvent, a
		/// 250-character cap on TextEvent, and typed helpers that create and add KanEventRow
		/// objects.
		/// </summary>
		public class KanEventDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "KanEvent" must match the name InitVars looks up for tableKanEvent.
			/// </summary>
			public KanEventDataTable() {
				this.TableName = "KanEvent";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// A table made through this constructor has no columns, key or MaxLength, so the
			/// getters return null and NewRow yields a KanEventRow with no fields.
			/// </summary>
			internal KanEventDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nKanEventColumn { get { return base.Columns["nKanEvent"]; } }
			/// <summary>
			/// DatEvent is the table's only DateTime column; TypEvent, ClassEvent, TextEvent,
			/// UserName and MachineName are strings.
			/// </summary>
			public global::System.Data.DataColumn DatEventColumn { get { return base.Columns["DatEvent"]; } }
			public global::System.Data.DataColumn TypEventColumn { get { return base.Columns["TypEvent"]; } }
			public global::System.Data.DataColumn ClassEventColumn { get { return base.Columns["ClassEvent"]; } }
			public global::System.Data.DataColumn TextEventColumn { get { return base.Columns["TextEvent"]; } }
			public global::System.Data.DataColumn UserNameColumn { get { return base.Columns["UserName"]; } }
			public global::System.Data.DataColumn MachineNameColumn { get { return base.Columns["MachineName"]; } }

			/// <summary>
			/// Adds the seven columns, then the key, then the length cap. The cap is set by looking
			/// up TextEvent by name, so that column has to be added before it.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nKanEvent", typeof(int));
				base.Columns.Add("DatEvent", typeof(System.DateTime));
				base.Columns.Add("TypEvent", typeof(string));
				base.Columns.Add("ClassEvent", typeof(string));
				base.Columns.Add("TextEvent", typeof(string));
				base.Columns.Add("UserName", typeof(string));
				base.Columns.Add("MachineName", typeof(string));
				// The key column nKanEvent gets no AutoIncrement setting here, so each row needs
				// an explicit nKanEvent before it is added, or Rows.Add throws
				// NoNullAllowedException.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nKanEvent"] };
				// Applies only to TextEvent. Storing a 251-character string there throws
				// ArgumentException, while one of exactly 250 is accepted. The other string
				// columns have no cap.
				base.Columns["TextEvent"].MaxLength = 250;
			}

			/// <summary>
			/// The cast holds because NewRowFromBuilder below builds KanEventRow. The row is
			/// detached until AddKanEventRow is called, and its columns start out as DBNull.
			/// </summary>
			public KanEventRow NewKanEventRow() {
				return ((KanEventRow)(this.NewRow()));
			}

			/// <summary>
			/// Adding applies the key constraint: a duplicate or null nKanEvent throws. A row made
			/// by another table's NewRow throws ArgumentException, as does one that is already in a
			/// table.
			/// </summary>
			public void AddKanEventRow(KanEventRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Makes every row this table creates a KanEventRow, so NewKanEventRow's cast succeeds.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new KanEventRow(builder);
			}

			/// <summary>
			/// Reports KanEventRow as the row type DataTable uses when it builds typed row arrays
			/// for this table.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(KanEventRow);
			}
		}

		/// <summary>
		/// Full definition of the KanSys table: an int key nKanSys and a string HodnKanSys. No row
		/// type or helpers are declared, so rows are plain DataRow objects.
		/// </summary>
		public class KanSysDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "KanSys" must match the key InitVars uses for tableKanSys.
			/// </summary>
			public KanSysDataTable() {
				this.TableName = "KanSys";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal KanSysDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nKanSysColumn { get { return base.Columns["nKanSys"]; } }
			public global::System.Data.DataColumn HodnKanSysColumn { get { return base.Columns["HodnKanSys"]; } }

			/// <summary>
			/// Two columns, with the key on nKanSys. HodnKanSys has no length cap and may be null.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nKanSys", typeof(int));
				base.Columns.Add("HodnKanSys", typeof(string));
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nKanSys"] };
			}
		}

		/// <summary>
		/// Full definition of the Org table with two columns, keyed on nOrg.
		/// </summary>
		public class OrgDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "Org" must match the name InitVars fetches for tableOrg.
			/// </summary>
			public OrgDataTable() {
				this.TableName = "Org";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal OrgDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nOrgColumn { get { return base.Columns["nOrg"]; } }
			public global::System.Data.DataColumn NazOrgColumn { get { return base.Columns["NazOrg"]; } }

			/// <summary>
			/// nOrg becomes unique and non-null through the key; NazOrg is an uncapped string.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nOrg", typeof(int));
				base.Columns.Add("NazOrg", typeof(string));
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nOrg"] };
			}
		}

		/// <summary>
		/// Full definition of the Osoby table with five columns, keyed on nOsoby.
		/// </summary>
		public class OsobyDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "Osoby" must match the name InitVars fetches for tableOsoby.
			/// </summary>
			public OsobyDataTable() {
				this.TableName = "Osoby";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal OsobyDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nOsobyColumn { get { return base.Columns["nOsoby"]; } }
			public global::System.Data.DataColumn JmenoColumn { get { return base.Columns["Jmeno"]; } }
			public global::System.Data.DataColumn PrijmeniColumn { get { return base.Columns["Prijmeni"]; } }
			public global::System.Data.DataColumn IdeOsobyColumn { get { return base.Columns["IdeOsoby"]; } }
			public global::System.Data.DataColumn nOrgColumn { get { return base.Columns["nOrg"]; } }

			/// <summary>
			/// nOrg is added as a plain int column with no constraint tying it to the Org table, so
			/// a value that matches no Org row is still accepted.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nOsoby", typeof(int));
				base.Columns.Add("Jmeno", typeof(string));
				base.Columns.Add("Prijmeni", typeof(string));
				base.Columns.Add("IdeOsoby", typeof(string));
				base.Columns.Add("nOrg", typeof(int));
				// The key is nOsoby alone; several rows may share the same nOrg.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nOsoby"] };
			}
		}

		/// <summary>
		/// Full definition of the Pracov table: an int key nPracov and a string NazPracov.
		/// </summary>
		public class PracovDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "Pracov" must match the name InitVars fetches for tablePracov.
			/// </summary>
			public PracovDataTable() {
				this.TableName = "Pracov";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal PracovDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nPracovColumn { get { return base.Columns["nPracov"]; } }
			public global::System.Data.DataColumn NazPracovColumn { get { return base.Columns["NazPracov"]; } }

			/// <summary>
			/// Same two-column, single-key layout as Org; nPracov is unique and non-null.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nPracov", typeof(int));
				base.Columns.Add("NazPracov", typeof(string));
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nPracov"] };
			}
		}

		/// <summary>
		/// Full definition of the ShpZdroje table with nine columns, keyed on nShpZdroje. It holds
		/// an nAnZdroje value, a DatPozice time, a JePosledni text flag and double X and Y values.
		/// </summary>
		public class ShpZdrojeDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "ShpZdroje" must match the name InitVars fetches for tableShpZdroje.
			/// </summary>
			public ShpZdrojeDataTable() {
				this.TableName = "ShpZdroje";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal ShpZdrojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nShpZdrojeColumn { get { return base.Columns["nShpZdroje"]; } }
			public global::System.Data.DataColumn gShpZdrojeColumn { get { return base.Columns["gShpZdroje"]; } }
			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			public global::System.Data.DataColumn nAnZdrojeColumn { get { return base.Columns["nAnZdroje"]; } }
			public global::System.Data.DataColumn DatPoziceColumn { get { return base.Columns["DatPozice"]; } }
			public global::System.Data.DataColumn w_datupdColumn { get { return base.Columns["w_datupd"]; } }
			/// <summary>
			/// JePosledni is a string column like the Je flags elsewhere, so readers compare its
			/// text rather than test a bool.
			/// </summary>
			public global::System.Data.DataColumn JePosledniColumn { get { return base.Columns["JePosledni"]; } }
			public global::System.Data.DataColumn XColumn { get { return base.Columns["X"]; } }
			public global::System.Data.DataColumn YColumn { get { return base.Columns["Y"]; } }

			/// <summary>
			/// X and Y are double, so they take binary floating-point values rather than the exact
			/// decimal values KpObj's Des columns hold. nAnZdroje and nUzlu are unconstrained ints.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nShpZdroje", typeof(int));
				base.Columns.Add("gShpZdroje", typeof(string));
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("nAnZdroje", typeof(int));
				base.Columns.Add("DatPozice", typeof(System.DateTime));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				base.Columns.Add("JePosledni", typeof(string));
				base.Columns.Add("X", typeof(double));
				base.Columns.Add("Y", typeof(double));
				// Only nShpZdroje is unique; any number of rows may share an nAnZdroje value.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nShpZdroje"] };
			}
		}

		/// <summary>
		/// Full definition of the Spoje table with six columns, keyed on nSpoje. It holds a
		/// KodSpoje string and three int columns, nOsoby, nOrg and nPracov.
		/// </summary>
		public class SpojeDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "Spoje" must match the name InitVars fetches for tableSpoje.
			/// </summary>
			public SpojeDataTable() {
				this.TableName = "Spoje";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal SpojeDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nSpojeColumn { get { return base.Columns["nSpoje"]; } }
			public global::System.Data.DataColumn KodSpojeColumn { get { return base.Columns["KodSpoje"]; } }
			public global::System.Data.DataColumn nOsobyColumn { get { return base.Columns["nOsoby"]; } }
			public global::System.Data.DataColumn nOrgColumn { get { return base.Columns["nOrg"]; } }
			public global::System.Data.DataColumn nPracovColumn { get { return base.Columns["nPracov"]; } }
			public global::System.Data.DataColumn w_datupdColumn { get { return base.Columns["w_datupd"]; } }

			/// <summary>
			/// nOsoby, nOrg and nPracov are plain int columns. No constraint ties them to the
			/// Osoby, Org or Pracov keys, and any of them may be left null in a row.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nSpoje", typeof(int));
				base.Columns.Add("KodSpoje", typeof(string));
				base.Columns.Add("nOsoby", typeof(int));
				base.Columns.Add("nOrg", typeof(int));
				base.Columns.Add("nPracov", typeof(int));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nSpoje"] };
			}
		}

		/// <summary>
		/// Full definition of the Uzle table: an int key nUzlu and a string gUzlu.
		/// </summary>
		public class UzleDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "Uzle" must match the name InitVars fetches for tableUzle.
			/// </summary>
			public UzleDataTable() {
				this.TableName = "Uzle";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal UzleDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			public global::System.Data.DataColumn gUzluColumn { get { return base.Columns["gUzlu"]; } }

			/// <summary>
			/// The nUzlu key here is the only unique constraint on that name. The nUzlu columns in
			/// other tables are independent ints.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("gUzlu", typeof(string));
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nUzlu"] };
			}
		}

		/// <summary>
		/// Full definition of the ZpravyOde table with 14 columns, keyed on nZpravyOde. It has no
		/// w_ columns apart from none at all, no length cap on TextZpravy, and no row type.
		/// </summary>
		public class ZpravyOdeDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "ZpravyOde" must match the name InitVars fetches for tableZpravyOde.
			/// </summary>
			public ZpravyOdeDataTable() {
				this.TableName = "ZpravyOde";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			internal ZpravyOdeDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nZpravyOdeColumn { get { return base.Columns["nZpravyOde"]; } }
			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			public global::System.Data.DataColumn TypZpravyColumn { get { return base.Columns["TypZpravy"]; } }
			public global::System.Data.DataColumn KodSpojeColumn { get { return base.Columns["KodSpoje"]; } }
			public global::System.Data.DataColumn TextZpravyColumn { get { return base.Columns["TextZpravy"]; } }
			public global::System.Data.DataColumn PotvrditColumn { get { return base.Columns["Potvrdit"]; } }
			public global::System.Data.DataColumn JeMultiSmsColumn { get { return base.Columns["JeMultiSms"]; } }
			/// <summary>
			/// Here the Multi columns come in the order MultiMno, MultiPor, MultiRef. ZpravyPri
			/// uses MultiRef, MultiMno, MultiPor, so matching these columns between the two tables
			/// has to go by name, not position.
			/// </summary>
			public global::System.Data.DataColumn MultiMnoColumn { get { return base.Columns["MultiMno"]; } }
			public global::System.Data.DataColumn MultiPorColumn { get { return base.Columns["MultiPor"]; } }
			public global::System.Data.DataColumn MultiRefColumn { get { return base.Columns["MultiRef"]; } }
			public global::System.Data.DataColumn StavZpravyColumn { get { return base.Columns["StavZpravy"]; } }
			public global::System.Data.DataColumn PocetChybDosColumn { get { return base.Columns["PocetChybDos"]; } }
			public global::System.Data.DataColumn PocetChybMaxColumn { get { return base.Columns["PocetChybMax"]; } }
			public global::System.Data.DataColumn DatOdeslaniColumn { get { return base.Columns["DatOdeslani"]; } }

			/// <summary>
			/// Adds the 14 columns and the key. TextZpravy is left without MaxLength here, so text
			/// of any length is stored, unlike in ZpravyPri.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nZpravyOde", typeof(int));
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("TypZpravy", typeof(int));
				base.Columns.Add("KodSpoje", typeof(string));
				base.Columns.Add("TextZpravy", typeof(string));
				base.Columns.Add("Potvrdit", typeof(string));
				base.Columns.Add("JeMultiSms", typeof(string));
				base.Columns.Add("MultiMno", typeof(int));
				base.Columns.Add("MultiPor", typeof(int));
				base.Columns.Add("MultiRef", typeof(int));
				// StavZpravy, PocetChybDos and PocetChybMax are plain int columns with no range
				// check or default set here.
				base.Columns.Add("StavZpravy", typeof(int));
				base.Columns.Add("PocetChybDos", typeof(int));
				base.Columns.Add("PocetChybMax", typeof(int));
				base.Columns.Add("DatOdeslani", typeof(System.DateTime));
				// nZpravyOde is unique and non-null; the other 13 columns accept nulls.
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nZpravyOde"] };
			}
		}

		/// <summary>
		/// Full definition of the ZpravyPri table: 20 columns, a key on nZpravyPri, a 160-character
		/// cap on TextZpravy, and typed New/Add helpers backed by ZpravyPriRow.
		/// </summary>
		public class ZpravyPriDataTable : global::System.Data.DataTable {
			/// <summary>
			/// "ZpravyPri" must match the name InitVars fetches for tableZpravyPri.
			/// </summary>
			public ZpravyPriDataTable() {
				this.TableName = "ZpravyPri";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// A table made through this constructor has no columns and no cap, so the getters
			/// return null and no length check applies.
			/// </summary>
			internal ZpravyPriDataTable(global::System.Data.DataTable table) : base(table.TableName) { }

			public global::System.Data.DataColumn nZpravyPriColumn { get { return base.Columns["nZpravyPri"]; } }
			public global::System.Data.DataColumn gZpravyPriColumn { get { return base.Columns["gZpravyPri"]; } }
			public global::System.Data.DataColumn w_datinsColumn { get { return base.Columns["w_datins"]; } }
			public global::System.Data.DataColumn w_datupdColumn { get { return base.Columns["w_datupd"]; } }
			public global::System.Data.DataColumn w_osoinsColumn { get { return base.Columns["w_osoins"]; } }
			public global::System.Data.DataColumn w_osoupdColumn { get { return base.Columns["w_osoupd"]; } }
			public global::System.Data.DataColumn w_delColumn { get { return base.Columns["w_del"]; } }
			public global::System.Data.DataColumn w_updColumn { get { return base.Columns["w_upd"]; } }
			public global::System.Data.DataColumn nUzluColumn { get { return base.Columns["nUzlu"]; } }
			public global::System.Data.DataColumn IdeZpravyColumn { get { return base.Columns["IdeZpravy"]; } }
			public global::System.Data.DataColumn DatVytvoreniColumn { get { return base.Columns["DatVytvoreni"]; } }
			public global::System.Data.DataColumn DatPrijetiColumn { get { return base.Columns["DatPrijeti"]; } }
			public global::System.Data.DataColumn KodSpojeColumn { get { return base.Columns["KodSpoje"]; } }
			public global::System.Data.DataColumn TextZpravyColumn { get { return base.Columns["TextZpravy"]; } }
			public global::System.Data.DataColumn OdesilatelColumn { get { return base.Columns["Odesilatel"]; } }
			/// <summary>
			/// nZpravyMulti is an int column with no constraint pointing at this table's own key or
			/// any other.
			/// </summary>
			public global::System.Data.DataColumn nZpravyMultiColumn { get { return base.Columns["nZpravyMulti"]; } }
			public global::System.Data.DataColumn JeMultiSmsColumn { get { return base.Columns["JeMultiSms"]; } }
			public global::System.Data.DataColumn MultiRefColumn { get { return base.Columns["MultiRef"]; } }
			public global::System.Data.DataColumn MultiMnoColumn { get { return base.Columns["MultiMno"]; } }
			public global::System.Data.DataColumn MultiPorColumn { get { return base.Columns["MultiPor"]; } }

			/// <summary>
			/// Adds the 20 columns in the listed order, then the key, then the TextZpravy cap. The
			/// cap lookup needs TextZpravy to exist first.
			/// </summary>
			private void InitClass() {
				base.Columns.Add("nZpravyPri", typeof(int));
				base.Columns.Add("gZpravyPri", typeof(string));
				base.Columns.Add("w_datins", typeof(System.DateTime));
				base.Columns.Add("w_datupd", typeof(System.DateTime));
				base.Columns.Add("w_osoins", typeof(string));
				base.Columns.Add("w_osoupd", typeof(string));
				base.Columns.Add("w_del", typeof(string));
				base.Columns.Add("w_upd", typeof(string));
				base.Columns.Add("nUzlu", typeof(int));
				base.Columns.Add("IdeZpravy", typeof(string));
				base.Columns.Add("DatVytvoreni", typeof(System.DateTime));
				base.Columns.Add("DatPrijeti", typeof(System.DateTime));
				base.Columns.Add("KodSpoje", typeof(string));
				base.Columns.Add("TextZpravy", typeof(string));
				base.Columns.Add("Odesilatel", typeof(string));
				base.Columns.Add("nZpravyMulti", typeof(int));
				base.Columns.Add("JeMultiSms", typeof(string));
				base.Columns.Add("MultiRef", typeof(int));
				base.Columns.Add("MultiMno", typeof(int));
				base.Columns.Add("MultiPor", typeof(int));
				this.PrimaryKey = new global::System.Data.DataColumn[] { base.Columns["nZpravyPri"] };
				// Storing a 161-character string in TextZpravy throws ArgumentException, while 160
				// characters are accepted. The limit counts UTF-16 characters of the .NET string,
				// not bytes.
				base.Columns["TextZpravy"].MaxLength = 160;
			}

			/// <summary>
			/// The cast holds because NewRowFromBuilder builds ZpravyPriRow. The row stays
			/// detached, with DBNull in each column, until AddZpravyPriRow is called.
			/// </summary>
			public ZpravyPriRow NewZpravyPriRow() {
				return ((ZpravyPriRow)(this.NewRow()));
			}

			/// <summary>
			/// Rows.Add checks the key: an nZpravyPri that is null or already present throws, as
			/// does a row that belongs to another table.
			/// </summary>
			public void AddZpravyPriRow(ZpravyPriRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Makes every row this table creates a ZpravyPriRow, so NewZpravyPriRow's cast
			/// succeeds.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ZpravyPriRow(builder);
			}

			/// <summary>
			/// Reports ZpravyPriRow as the row type DataTable uses when it builds typed row arrays
			/// for this table.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(ZpravyPriRow);
			}
		}
	}
}
