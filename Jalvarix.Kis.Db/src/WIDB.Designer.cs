namespace Jalvarix.Kis.Db {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("WIDB")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class WIDB : global::System.Data.DataSet {
        private AdresyDataTable tableAdresy;

        private AnHranyDataTable tableAnHrany;

        private AnHranyPozDataTable tableAnHranyPoz;

        private AnPrjDataTable tableAnPrj;

        private AnPrjRozDataTable tableAnPrjRoz;

        private AnPrjSkupDataTable tableAnPrjSkup;

        private AnPrjStruDataTable tableAnPrjStru;

        private AnUzlyDataTable tableAnUzly;

        private AnVystHranyDataTable tableAnVystHrany;

        private AnVystPrjDataTable tableAnVystPrj;

        private AnVystUdalDataTable tableAnVystUdal;

        private AnVystVazbyDataTable tableAnVystVazby;

        private AnVystZdrojeDataTable tableAnVystZdroje;

        private AnZdrojeDataTable tableAnZdroje;

        private AnZdrojeParDataTable tableAnZdrojePar;

        private AnZdrojePrjDataTable tableAnZdrojePrj;

        private AnZdrojeSkupDataTable tableAnZdrojeSkup;

        private AnZdrojeSkupPolDataTable tableAnZdrojeSkupPol;

        private AnZdrojeStruDataTable tableAnZdrojeStru;

        private BudovyDataTable tableBudovy;

        private CinnostiDataTable tableCinnosti;

        private CzCpaDataTable tableCzCpa;

        private CzNutsDataTable tableCzNuts;

        private DocDataTable tableDoc;

        private DruhZasobDataTable tableDruhZasob;

        private DusledkyDataTable tableDusledky;

        private DuslSkupDataTable tableDuslSkup;

        private EvidDocDataTable tableEvidDoc;

        private EvidDoklDataTable tableEvidDokl;

        private EvidDoklPolDataTable tableEvidDoklPol;

        private EvidDoklPolVazDataTable tableEvidDoklPolVaz;

        private EvidInventDataTable tableEvidInvent;

        private EvidInventSkupDataTable tableEvidInventSkup;

        private EvidSkladyDataTable tableEvidSklady;

        private FunkceDataTable tableFunkce;

        private InfraDopravnyDataTable tableInfraDopravny;

        private InfraKolejeDataTable tableInfraKoleje;

        private InfraMostyDataTable tableInfraMosty;

        private InfraMostyOperyDataTable tableInfraMostyOpery;

        private InfraMostyPilireDataTable tableInfraMostyPilire;

        private InfraMostyPoleDataTable tableInfraMostyPole;

        private InfraRampyDataTable tableInfraRampy;

        private InfraTrateDataTable tableInfraTrate;

        private InfraTunelyDataTable tableInfraTunely;

        private InfraUsekyDataTable tableInfraUseky;

        private InfraVleckyDataTable tableInfraVlecky;

        private InfraVleckyObrDataTable tableInfraVleckyObr;

        private KanDelDataTable tableKanDel;

        private KanEventDataTable tableKanEvent;

        private KanExpDataTable tableKanExp;

        private KanSysDataTable tableKanSys;

        private KoefDopadDataTable tableKoefDopad;

        private KpDataTable tableKp;

        private KpDataDataTable tableKpData;

        private KpObjDataTable tableKpObj;

        private KpTabDataTable tableKpTab;

        private MapAtribDataTable tableMapAtrib;

        private MapPodklDataTable tableMapPodkl;

        private MapPodklDatDataTable tableMapPodklDat;

        private MapPodklSoubDataTable tableMapPodklSoub;

        private MapPodklZdrojeDataTable tableMapPodklZdroje;

        private MapZakrDataTable tableMapZakr;

        private MapZakrObjDataTable tableMapZakrObj;

        private MapZakrSkupDataTable tableMapZakrSkup;

        private MapZakrVrstvyDataTable tableMapZakrVrstvy;

        private MJDataTable tableMJ;

        private MnoRokDataTable tableMnoRok;

        private NdDataTable tableNd;

        private NebLatkyDataTable tableNebLatky;

        private ObceDataTable tableObce;

        private ObrDataTable tableObr;

        private ObrSkupDataTable tableObrSkup;

        private OhrozBudDataTable tableOhrozBud;

        private OhrozDuslDataTable tableOhrozDusl;

        private OhrozeniDataTable tableOhrozeni;

        private OhrozPricDataTable tableOhrozPric;

        private OhrozSkupDataTable tableOhrozSkup;

        private OrgDataTable tableOrg;

        private OrgSoucDataTable tableOrgSouc;

        private OrgStruktDataTable tableOrgStrukt;

        private OrpDataTable tableOrp;

        private OsobyDataTable tableOsoby;

        private OsobyFunkceDataTable tableOsobyFunkce;

        private OsobyVojakDataTable tableOsobyVojak;

        private PotrebyDataTable tablePotreby;

        private PracovDataTable tablePracov;

        private PracovStruDataTable tablePracovStru;

        private PricinyDataTable tablePriciny;

        private ProstrDataTable tableProstr;

        private ProstrObrDataTable tableProstrObr;

        private ProstrParDataTable tableProstrPar;

        private ProstrSouprDataTable tableProstrSoupr;

        private ResDataTable tableRes;

        private RezortyDataTable tableRezorty;

        private RizHodnDataTable tableRizHodn;

        private RizMistaDataTable tableRizMista;

        private ShpDataTable tableShp;

        private ShpLinkDataTable tableShpLink;

        private ShpObjDataTable tableShpObj;

        private ShpObjDataDataTable tableShpObjData;

        private ShpObrDataTable tableShpObr;

        private ShpSkupDataTable tableShpSkup;

        private ShpZdrojeDataTable tableShpZdroje;

        private SkladyDataTable tableSklady;

        private SkpDataTable tableSkp;

        private SkupinyDataTable tableSkupiny;

        private SluzbyDataTable tableSluzby;

        private SluzbyParDataTable tableSluzbyPar;

        private SluzbyStavDataTable tableSluzbyStav;

        private SmlouvyDataTable tableSmlouvy;

        private SoubDataTable tableSoub;

        private SpojeDataTable tableSpoje;

        private TpOpaDataTable tableTpOpa;

        private TpOpaPolDataTable tableTpOpaPol;

        private TpOpaVazDataTable tableTpOpaVaz;

        private TpTxtDataTable tableTpTxt;

        private TpTxtVazDataTable tableTpTxtVaz;

        private TxtDataTable tableTxt;

        private TypyDataTable tableTypy;

        private UcelUzitiDataTable tableUcelUziti;

        private UdalDataTable tableUdal;

        private UdalObrDataTable tableUdalObr;

        private UdalZakrDataTable tableUdalZakr;

        private UlozeniNLDataTable tableUlozeniNL;

        private UzleDataTable tableUzle;

        private VlakyDataTable tableVlaky;

        private VlakyBodyDataTable tableVlakyBody;

        private VlakySpecDataTable tableVlakySpec;

        private VlakySpecVozidlaDataTable tableVlakySpecVozidla;

        private VlakySpecVozyDataTable tableVlakySpecVozy;

        private VlakyUsekyDataTable tableVlakyUseky;

        private VlakyVozidlaDataTable tableVlakyVozidla;

        private VlakyVozyDataTable tableVlakyVozy;

        private VlakyVozyOrgDataTable tableVlakyVozyOrg;

        private VlakyVozyTypyDataTable tableVlakyVozyTypy;

        private vw_AnPrjDataTable tablevw_AnPrj;

        private vw_AnVystHranyDataTable tablevw_AnVystHrany;

        private vw_AnVystUdalDataTable tablevw_AnVystUdal;

        private vw_AnVystZdrojeDataTable tablevw_AnVystZdroje;

        private vw_BudovyDataTable tablevw_Budovy;

        private vw_FunkceDataTable tablevw_Funkce;

        private vw_KpDataTable tablevw_Kp;

        private vw_KpDataDataTable tablevw_KpData;

        private vw_KpObjDataTable tablevw_KpObj;

        private vw_OhrozDuslDataTable tablevw_OhrozDusl;

        private vw_OhrozeniDataTable tablevw_Ohrozeni;

        private vw_OhrozPricDataTable tablevw_OhrozPric;

        private vw_OrgAdresyDataTable tablevw_OrgAdresy;

        private vw_OrgOsobyDataTable tablevw_OrgOsoby;

        private vw_OrgSoucDataTable tablevw_OrgSouc;

        private vw_OrgSpojeDataTable tablevw_OrgSpoje;

        private vw_OrgStruktDataTable tablevw_OrgStrukt;

        private vw_OrgStruktOsobyDataTable tablevw_OrgStruktOsoby;

        private vw_OsobyDataTable tablevw_Osoby;

        private vw_OsobyAdresyDataTable tablevw_OsobyAdresy;

        private vw_OsobySpojeDataTable tablevw_OsobySpoje;

        private vw_PocetPracDataTable tablevw_PocetPrac;

        private vw_PotrebyDataTable tablevw_Potreby;

        private vw_ShpDataDataTable tablevw_ShpData;

        private vw_ShpMaxCountDataTable tablevw_ShpMaxCount;

        private vw_SluzbyStavDataTable tablevw_SluzbyStav;

        private vw_SmlouvyDataTable tablevw_Smlouvy;

        private vw_UlozeniNLDataTable tablevw_UlozeniNL;

        private vw_ZasobyDataTable tablevw_Zasoby;

        private vw_ZprDataTable tablevw_Zpr;

        private VzdAktDataTable tableVzdAkt;

        private VzdKodDataTable tableVzdKod;

        private VzdUkolDataTable tableVzdUkol;

        private ZasobyDataTable tableZasoby;

        private ZkrDataTable tableZkr;

        private ZprDataTable tableZpr;

        private ZpravyOdeDataTable tableZpravyOde;

        private ZpravyPriDataTable tableZpravyPri;

        private global::System.Data.DataRelation relationFK_Orp_nOrp_Adresy_nOrp;

        private global::System.Data.DataRelation relationFK_AnUzly_nAnUzlu_AnHrany_nAnUzluOd;

        private global::System.Data.DataRelation relationFK_AnUzly_nAnUzlu_AnHrany_nAnUzluDo;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnHrany_nAnPrj;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnHrany_nAnPrjNiz;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnHrany_nAnPrjOd;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnHrany_nAnPrjDo;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnHranyPoz_nAnZdroje;

        private global::System.Data.DataRelation relationFK_AnHrany_nAnHrany_AnHranyPoz_nAnHrany;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_AnPrj_nOsoby;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_AnPrj_nDocAnPrjPop;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_AnPrj_nZpr;

        private global::System.Data.DataRelation relationFK_AnUzly_nAnUzlu_AnPrj_nAnUzluOd;

        private global::System.Data.DataRelation relationFK_AnUzly_nAnUzlu_AnPrj_nAnUzluDo;

        private global::System.Data.DataRelation relationFK_AnPrjSkup_nAnPrjSkup_AnPrj_nAnPrjSkup;

        private global::System.Data.DataRelation relationFK_AnPrjRoz_nAnPrjRoz_AnPrj_nAnPrjRoz;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_AnPrj_nTypuAnPrj;

        private global::System.Data.DataRelation relationFK_Funkce_nFunkce_AnPrj_nFunkce;

        private global::System.Data.DataRelation relationFK_Res_nRes_AnPrj_nRes;

        private global::System.Data.DataRelation relationFK_Txt_nTxt_AnPrjRoz_nTxtPopReal;

        private global::System.Data.DataRelation relationFK_Txt_nTxt_AnPrjRoz_nTxtNormy;

        private global::System.Data.DataRelation relationFK_Txt_nTxt_AnPrjRoz_nTxtSilyProstr;

        private global::System.Data.DataRelation relationFK_Txt_nTxt_AnPrjRoz_nTxtNdMd;

        private global::System.Data.DataRelation relationFK_Txt_nTxt_AnPrjRoz_nTxtPozn;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnPrjStru_nAnPrj;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnPrjStru_nAnPrjVys;

        private global::System.Data.DataRelation relationFK_MJ_nMJ_AnPrjStru_nMJ;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnVystHrany_nAnPrjHlv;

        private global::System.Data.DataRelation relationFK_AnHrany_nAnHrany_AnVystHrany_nAnHrany;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnVystPrj_nAnPrjHlv;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnVystPrj_nAnPrj;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnVystPrj_nAnPrjVys;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnVystUdal_nAnZdroje;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnVystUdal_nAnPrjHlv;

        private global::System.Data.DataRelation relationFK_AnHrany_nAnHrany_AnVystUdal_nAnHrany;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnVystZdroje_nAnZdroje;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_AnVystZdroje_nAnPrjHlv;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_AnZdroje_nProstr;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_AnZdroje_nPracov;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_AnZdroje_nOsoby;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_AnZdroje_nDocPopAnZdroje;

        private global::System.Data.DataRelation relationFK_OrgStrukt_nOrgStrukt_AnZdroje_nOrgStrukt;

        private global::System.Data.DataRelation relationFK_Org_nOrg_AnZdroje_nOrg;

        private global::System.Data.DataRelation relationFK_Org_nOrg_AnZdroje_nOrgZpr;

        private global::System.Data.DataRelation relationFK_UcelUziti_nUcelUziti_AnZdroje_nUcelUziti;

        private global::System.Data.DataRelation relationFK_Smlouvy_nSmlouvy_AnZdroje_nSmlouvy;

        private global::System.Data.DataRelation relationFK_Sluzby_nSluzby_AnZdroje_nSluzby;

        private global::System.Data.DataRelation relationFK_Skupiny_nSkupiny_AnZdroje_nSkupiny;

        private global::System.Data.DataRelation relationFK_Sklady_nSkladu_AnZdroje_nSkladu;

        private global::System.Data.DataRelation relationFK_Funkce_nFunkce_AnZdroje_nFunkce;

        private global::System.Data.DataRelation relationFK_EvidSklady_nEvidSkladu_AnZdroje_nEvidSkladu;

        private global::System.Data.DataRelation relationFK_EvidInventSkup_nEvidInventSkup_AnZdroje_nEvidInventSkup;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnZdrojePar_nAnZdroje;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_AnZdrojePar_nTypuPar;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnZdrojePrj_nAnZdroje;

        private global::System.Data.DataRelation relationFK_AnZdrojeSkup_nAnZdrojeSkup_AnZdrojeSkupPol_nAnZdrojeSkup;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnZdrojeSkupPol_nAnZdroje;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnZdrojeStru_nAnZdroje;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_AnZdrojeStru_nAnZdrojeVys;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Budovy_nOsoby;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Budovy_nDocCesty;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Budovy_nDocPlany;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Budovy_nDocRozvody;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Budovy_nDocStrezeni;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Budovy_nDocDalsi;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Budovy_nOrg;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Budovy_nOrgMaj;

        private global::System.Data.DataRelation relationFK_Adresy_nAdresy_Budovy_nAdresy;

        private global::System.Data.DataRelation relationFK_Shp_nShp_Budovy_nShp;

        private global::System.Data.DataRelation relationFK_DuslSkup_nDuslSkup_Dusledky_nDuslSkup;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Dusledky_nDocPopDusledku;

        private global::System.Data.DataRelation relationFK_EvidDoc_nEvidDoc_EvidDokl_nEvidDocText;

        private global::System.Data.DataRelation relationFK_EvidDoc_nEvidDoc_EvidDokl_nEvidDocPozn;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_EvidDokl_nUdal;

        private global::System.Data.DataRelation relationFK_EvidSklady_nEvidSkladu_EvidDokl_nEvidSkladu;

        private global::System.Data.DataRelation relationFK_EvidSklady_nEvidSkladu_EvidDokl_nEvidSkladu2;

        private global::System.Data.DataRelation relationFK_EvidInventSkup_nEvidInventSkup_EvidDokl_nEvidInventSkup;

        private global::System.Data.DataRelation relationFK_EvidInventSkup_nEvidInventSkup_EvidDokl_nEvidInventSkupPln;

        private global::System.Data.DataRelation relationFK_EvidInventSkup_nEvidInventSkup_EvidDokl_nEvidInventSkup2;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_EvidDoklPol_nAnZdroje;

        private global::System.Data.DataRelation relationFK_EvidDokl_nEvidDokl_EvidDoklPol_nEvidDokl;

        private global::System.Data.DataRelation relationFK_EvidDoklPol_nEvidDoklPol_EvidDoklPolVaz_nEvidDoklPolOd;

        private global::System.Data.DataRelation relationFK_EvidDoklPol_nEvidDoklPol_EvidDoklPolVaz_nEvidDoklPolDo;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_EvidInvent_nUdal;

        private global::System.Data.DataRelation relationFK_EvidSklady_nEvidSkladu_EvidInvent_nEvidSkladu;

        private global::System.Data.DataRelation relationFK_EvidInventSkup_nEvidInventSkup_EvidInvent_nEvidInventSkup;

        private global::System.Data.DataRelation relationFK_DruhZasob_nDruhZasob_EvidSklady_nDruhZasob;

        private global::System.Data.DataRelation relationFK_Budovy_nBudovy_EvidSklady_nBudovy;

        private global::System.Data.DataRelation relationFK_Rezorty_nRezortu_EvidSklady_nRezortu;

        private global::System.Data.DataRelation relationFK_OrgStrukt_nOrgStrukt_Funkce_nOrgStrukt;

        private global::System.Data.DataRelation relationFK_Shp_nShp_InfraDopravny_nShp;

        private global::System.Data.DataRelation relationFK_InfraUseky_nInfraUseku_InfraKoleje_nInfraUseku;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_InfraKoleje_nInfraDopravny;

        private global::System.Data.DataRelation relationFK_InfraUseky_nInfraUseku_InfraMosty_nInfraUseku;

        private global::System.Data.DataRelation relationFK_Shp_nShp_InfraMosty_nShp;

        private global::System.Data.DataRelation relationFK_InfraMosty_nInfraMostu_InfraMostyOpery_nInfraMostu;

        private global::System.Data.DataRelation relationFK_InfraMosty_nInfraMostu_InfraMostyPilire_nInfraMostu;

        private global::System.Data.DataRelation relationFK_InfraMosty_nInfraMostu_InfraMostyPole_nInfraMostu;

        private global::System.Data.DataRelation relationFK_InfraKoleje_nInfraKoleje_InfraRampy_nInfraKoleje;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_InfraRampy_nInfraDopravny;

        private global::System.Data.DataRelation relationFK_InfraUseky_nInfraUseku_InfraTunely_nInfraUseku;

        private global::System.Data.DataRelation relationFK_Shp_nShp_InfraTunely_nShp;

        private global::System.Data.DataRelation relationFK_InfraVlecky_nInfraVlecky_InfraUseky_nInfraVlecky;

        private global::System.Data.DataRelation relationFK_InfraTrate_nInfraTrate_InfraUseky_nInfraTrate;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_InfraUseky_nInfraDopravnyZ;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_InfraUseky_nInfraDopravnyDo;

        private global::System.Data.DataRelation relationFK_Shp_nShp_InfraUseky_nShp;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_InfraVlecky_nDocPopis;

        private global::System.Data.DataRelation relationFK_Org_nOrg_InfraVlecky_nOrgMaj;

        private global::System.Data.DataRelation relationFK_Org_nOrg_InfraVlecky_nOrgUziv;

        private global::System.Data.DataRelation relationFK_Obr_nObr_InfraVleckyObr_nObr;

        private global::System.Data.DataRelation relationFK_InfraVlecky_nInfraVlecky_InfraVleckyObr_nInfraVlecky;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_Kp_nZpr;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_Kp_nUdal;

        private global::System.Data.DataRelation relationFK_Res_nRes_Kp_nRes;

        private global::System.Data.DataRelation relationFK_Dusledky_nDusledku_KpData_nDusledku;

        private global::System.Data.DataRelation relationFK_Priciny_nPriciny_KpData_nPriciny;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_KpData_nPracov;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_KpData_nOsoby;

        private global::System.Data.DataRelation relationFK_OrgStrukt_nOrgStrukt_KpData_nOrgStrukt;

        private global::System.Data.DataRelation relationFK_Budovy_nBudovy_KpData_nBudovy;

        private global::System.Data.DataRelation relationFK_Org_nOrg_KpData_nOrg;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_KpData_nAnPrj;

        private global::System.Data.DataRelation relationFK_MapZakr_nMapZakr_KpData_nMapZakr;

        private global::System.Data.DataRelation relationFK_TpOpa_nTpOpa_KpData_nTpOpa;

        private global::System.Data.DataRelation relationFK_KpObj_nKpObj_KpData_nKpObj;

        private global::System.Data.DataRelation relationFK_Smlouvy_nSmlouvy_KpData_nSmlouvy;

        private global::System.Data.DataRelation relationFK_Funkce_nFunkce_KpData_nFunkce;

        private global::System.Data.DataRelation relationFK_RizMista_nRizMista_KpData_nRizMista;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_KpObj_nDocPopKpOb;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_KpObj_nDocPopKpObZa;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_KpObj_nDocKomentar;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_KpObj_nZpr;

        private global::System.Data.DataRelation relationFK_Obr_nObr_KpObj_nObr;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_KpObj_nTypuKrizStavu;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_KpObj_nTypuKpObj;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_KpObj_nTypuKpObj2;

        private global::System.Data.DataRelation relationFK_Soub_nSoub_KpObj_nSoub;

        private global::System.Data.DataRelation relationFK_Kp_nKp_KpObj_nKp;

        private global::System.Data.DataRelation relationFK_Skupiny_nSkupiny_KpObj_nSkupiny;

        private global::System.Data.DataRelation relationFK_KpObj_nKpObj_KpTab_nKpObj;

        private global::System.Data.DataRelation relationFK_MapPodkl_nMapPodkl_MapPodklDat_nMapPodkl;

        private global::System.Data.DataRelation relationFK_MapAtrib_nMapAtrib_MapPodklDat_nMapAtrib;

        private global::System.Data.DataRelation relationFK_MapPodkl_nMapPodkl_MapPodklSoub_nMapPodkl;

        private global::System.Data.DataRelation relationFK_MapAtrib_nMapAtrib_MapPodklSoub_nMapAtrib;

        private global::System.Data.DataRelation relationFK_AnZdrojeSkup_nAnZdrojeSkup_MapPodklZdroje_nAnZdrojeSkup;

        private global::System.Data.DataRelation relationFK_MapPodkl_nMapPodkl_MapPodklZdroje_nMapPodkl;

        private global::System.Data.DataRelation relationFK_MapAtrib_nMapAtrib_MapPodklZdroje_nMapAtrib;

        private global::System.Data.DataRelation relationFK_MapZakrSkup_nMapZakrSkup_MapZakr_nMapZakrSkup;

        private global::System.Data.DataRelation relationFK_MapPodkl_nMapPodkl_MapZakr_nMapPodkl;

        private global::System.Data.DataRelation relationFK_MapZakrVrstvy_nMapZakrVrstvy_MapZakrObj_nMapZakrVrstvy;

        private global::System.Data.DataRelation relationFK_Shp_nShp_MapZakrObj_nShp;

        private global::System.Data.DataRelation relationFK_MapZakr_nMapZakr_MapZakrVrstvy_nMapZakr;

        private global::System.Data.DataRelation relationFK_MapAtrib_nMapAtrib_MapZakrVrstvy_nMapAtrib;

        private global::System.Data.DataRelation relationFK_Orp_nOrp_Obce_nOrp;

        private global::System.Data.DataRelation relationFK_ObrSkup_nObrSkup_Obr_nObrSkup;

        private global::System.Data.DataRelation relationFK_Budovy_nBudovy_OhrozBud_nBudovy;

        private global::System.Data.DataRelation relationFK_Ohrozeni_nOhrozeni_OhrozBud_nOhrozeni;

        private global::System.Data.DataRelation relationFK_Dusledky_nDusledku_OhrozDusl_nDusledku;

        private global::System.Data.DataRelation relationFK_Ohrozeni_nOhrozeni_OhrozDusl_nOhrozeni;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_OhrozDusl_nAnPrj;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_OhrozDusl_nTypuDopravy;

        private global::System.Data.DataRelation relationFK_RizHodn_nRizHodn_OhrozDusl_nRizHodn;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Ohrozeni_nDocPopOhrozeni;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Ohrozeni_nOsoby;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_Ohrozeni_nZpr;

        private global::System.Data.DataRelation relationFK_OhrozSkup_nOhrozSkup_Ohrozeni_nOhrozSkup;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_Ohrozeni_nAnPrj;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Ohrozeni_nTypuOhrozeni;

        private global::System.Data.DataRelation relationFK_MnoRok_nMnoRok_Ohrozeni_nMnoRok;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Ohrozeni_nTypuOblasti;

        private global::System.Data.DataRelation relationFK_KoefDopad_nKoefDopad_Ohrozeni_nKoefDopadNas;

        private global::System.Data.DataRelation relationFK_KoefDopad_nKoefDopad_Ohrozeni_nKoefDopadDel;

        private global::System.Data.DataRelation relationFK_Shp_nShp_Ohrozeni_nShp;

        private global::System.Data.DataRelation relationFK_RizMista_nRizMista_Ohrozeni_nRizMista;

        private global::System.Data.DataRelation relationFK_RizHodn_nRizHodn_Ohrozeni_nRizHodnSum;

        private global::System.Data.DataRelation relationFK_Priciny_nPriciny_OhrozPric_nPriciny;

        private global::System.Data.DataRelation relationFK_Ohrozeni_nOhrozeni_OhrozPric_nOhrozeni;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_OhrozPric_nAnPrj;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Org_nDocPopOrg;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Org_nDocUkoly;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Org_nDocPusobnost;

        private global::System.Data.DataRelation relationFK_Cinnosti_nCinnosti_Org_nCinnosti;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Org_nTypuOrg;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Org_nTypuDopravy;

        private global::System.Data.DataRelation relationFK_Adresy_nAdresy_Org_nAdresy;

        private global::System.Data.DataRelation relationFK_Shp_nShp_Org_nShp;

        private global::System.Data.DataRelation relationFK_Org_nOrg_OrgSouc_nOrg;

        private global::System.Data.DataRelation relationFK_Org_nOrg_OrgSouc_nOrgVys;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_OrgStrukt_nPracov;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_OrgStrukt_nDocUkoly;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_OrgStrukt_nDocPusobnost;

        private global::System.Data.DataRelation relationFK_Org_nOrg_OrgStrukt_nOrg;

        private global::System.Data.DataRelation relationFK_CzNuts_nCzNuts_Orp_nCzNuts3Kraj;

        private global::System.Data.DataRelation relationFK_CzNuts_nCzNuts_Orp_nCzNuts4Okres;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Osoby_nDocPopOsobyKval;

        private global::System.Data.DataRelation relationFK_OsobyVojak_nOsobyVojak_Osoby_nOsobyVojak;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Osoby_nOrg;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Osoby_nTypuOsoby;

        private global::System.Data.DataRelation relationFK_Adresy_nAdresy_Osoby_nAdresyTrv;

        private global::System.Data.DataRelation relationFK_Adresy_nAdresy_Osoby_nAdresyPrech;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_OsobyFunkce_nOsoby;

        private global::System.Data.DataRelation relationFK_Funkce_nFunkce_OsobyFunkce_nFunkce;

        private global::System.Data.DataRelation relationFK_Org_nOrg_OsobyVojak_nOrgUvs;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_Potreby_nProstr;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Potreby_nOsoby;

        private global::System.Data.DataRelation relationFK_OrgStrukt_nOrgStrukt_Potreby_nOrgStrukt;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_Potreby_nZpr;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Potreby_nOrgDodav;

        private global::System.Data.DataRelation relationFK_Smlouvy_nSmlouvy_Potreby_nSmlouvy;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Pracov_nDocPopPracov;

        private global::System.Data.DataRelation relationFK_Budovy_nBudovy_Pracov_nBudovy;

        private global::System.Data.DataRelation relationFK_Shp_nShp_Pracov_nShp;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_PracovStru_nPracov;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_PracovStru_nPracovVys;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Priciny_nDocPopPriciny;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Prostr_nDocPopProstr;

        private global::System.Data.DataRelation relationFK_CzCpa_nCzCpa_Prostr_nCzCpa;

        private global::System.Data.DataRelation relationFK_Obr_nObr_Prostr_nObr;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Prostr_nTypuUrceniKD;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Prostr_nTypuProstr;

        private global::System.Data.DataRelation relationFK_Nd_nNd_Prostr_nNd;

        private global::System.Data.DataRelation relationFK_MJ_nMJ_Prostr_nMJPom;

        private global::System.Data.DataRelation relationFK_MJ_nMJ_Prostr_nMJMan;

        private global::System.Data.DataRelation relationFK_MJ_nMJ_Prostr_nMJ;

        private global::System.Data.DataRelation relationFK_Skp_nSkp_Prostr_nSkp;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_ProstrObr_nProstr;

        private global::System.Data.DataRelation relationFK_Obr_nObr_ProstrObr_nObr;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_ProstrPar_nProstr;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_ProstrPar_nTypuPar;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_ProstrSoupr_nProstr;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_ProstrSoupr_nProstrVys;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Res_nOrg;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_RizMista_nDocPopRizMista;

        private global::System.Data.DataRelation relationFK_Budovy_nBudovy_RizMista_nBudovy;

        private global::System.Data.DataRelation relationFK_Shp_nShp_RizMista_nShp;

        private global::System.Data.DataRelation relationFK_Shp_nShp_RizMista_nShpBod;

        private global::System.Data.DataRelation relationFK_RizHodn_nRizHodn_RizMista_nRizHodnSum;

        private global::System.Data.DataRelation relationFK_ShpSkup_nShpSkup_Shp_nShpSkup;

        private global::System.Data.DataRelation relationFK_Shp_nShp_ShpLink_nShp;

        private global::System.Data.DataRelation relationFK_Shp_nShp_ShpObj_nShp;

        private global::System.Data.DataRelation relationFK_ShpObj_nShpObj_ShpObjData_nShpObj;

        private global::System.Data.DataRelation relationFK_Obr_nObr_ShpObr_nObr;

        private global::System.Data.DataRelation relationFK_Shp_nShp_ShpObr_nShp;

        private global::System.Data.DataRelation relationFK_AnZdroje_nAnZdroje_ShpZdroje_nAnZdroje;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_Sklady_nPracov;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Sklady_nDocPopSkladu;

        private global::System.Data.DataRelation relationFK_Budovy_nBudovy_Sklady_nBudovy;

        private global::System.Data.DataRelation relationFK_Shp_nShp_Sklady_nShp;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Skupiny_nDocPopSkupiny;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Skupiny_nTypuSkupiny;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Sluzby_nDocPopSluzby;

        private global::System.Data.DataRelation relationFK_CzCpa_nCzCpa_Sluzby_nCzCpa;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Sluzby_nTypuSluzby;

        private global::System.Data.DataRelation relationFK_Nd_nNd_Sluzby_nNd;

        private global::System.Data.DataRelation relationFK_MJ_nMJ_Sluzby_nMJ;

        private global::System.Data.DataRelation relationFK_Skp_nSkp_Sluzby_nSkp;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_SluzbyPar_nTypuPar;

        private global::System.Data.DataRelation relationFK_Sluzby_nSluzby_SluzbyPar_nSluzby;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_SluzbyStav_nOsoby;

        private global::System.Data.DataRelation relationFK_OrgStrukt_nOrgStrukt_SluzbyStav_nOrgStrukt;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_SluzbyStav_nZpr;

        private global::System.Data.DataRelation relationFK_Org_nOrg_SluzbyStav_nOrgDodav;

        private global::System.Data.DataRelation relationFK_Smlouvy_nSmlouvy_SluzbyStav_nSmlouvy;

        private global::System.Data.DataRelation relationFK_Sluzby_nSluzby_SluzbyStav_nSluzby;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Smlouvy_nDocPopSmlouvy;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Smlouvy_nOsobyPosk;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Smlouvy_nOsobyPrij;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Smlouvy_nOrgPosk;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Smlouvy_nOrgPrij;

        private global::System.Data.DataRelation relationFK_Pracov_nPracov_Spoje_nPracov;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Spoje_nOsoby;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_Spoje_nZpr;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Spoje_nOrg;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Spoje_nTypuSpoje;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_Spoje_nInfraDopravny;

        private global::System.Data.DataRelation relationFK_TpOpa_nTpOpa_TpOpaPol_nTpOpa;

        private global::System.Data.DataRelation relationFK_TpOpa_nTpOpa_TpOpaVaz_nTpOpaOd;

        private global::System.Data.DataRelation relationFK_TpOpa_nTpOpa_TpOpaVaz_nTpOpaDo;

        private global::System.Data.DataRelation relationFK_TpTxt_nTpTxt_TpTxtVaz_nTpTxtOd;

        private global::System.Data.DataRelation relationFK_TpTxt_nTpTxt_TpTxtVaz_nTpTxtDo;

        private global::System.Data.DataRelation relationFK_Uzle_nUzlu_Typy_nUzlu;

        private global::System.Data.DataRelation relationFK_Doc_nDoc_Udal_nDocUdal;

        private global::System.Data.DataRelation relationFK_Typy_nTypu_Udal_nTypuKrizStavu;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_Udal_nAnPrj;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_UdalObr_nUdal;

        private global::System.Data.DataRelation relationFK_Obr_nObr_UdalObr_nObr;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_UdalZakr_nUdal;

        private global::System.Data.DataRelation relationFK_MapZakr_nMapZakr_UdalZakr_nMapZakr;

        private global::System.Data.DataRelation relationFK_NebLatky_nNebLatky_UlozeniNL_nNebLatky;

        private global::System.Data.DataRelation relationFK_Sklady_nSkladu_UlozeniNL_nSkladu;

        private global::System.Data.DataRelation relationFK_Shp_nShp_Vlaky_nShp;

        private global::System.Data.DataRelation relationFK_Vlaky_nVlaku_VlakyBody_nVlaku;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_VlakyBody_nInfraDopravny;

        private global::System.Data.DataRelation relationFK_Vlaky_nVlaku_VlakySpec_nVlaku;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_VlakySpec_nInfraDopravnyZ;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_VlakySpec_nInfraDopravnyDo;

        private global::System.Data.DataRelation relationFK_VlakyVozidla_nVlakyVozidla_VlakySpecVozidla_nVlakyVozidla;

        private global::System.Data.DataRelation relationFK_Vlaky_nVlaku_VlakySpecVozidla_nVlaku;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_VlakySpecVozidla_nInfraDopravnyZ;

        private global::System.Data.DataRelation relationFK_InfraDopravny_nInfraDopravny_VlakySpecVozidla_nInfraDopravnyDo;

        private global::System.Data.DataRelation relationFK_VlakyVozy_nVlakyVozu_VlakySpecVozy_nVlakyVozu;

        private global::System.Data.DataRelation relationFK_VlakySpec_nVlakySpec_VlakySpecVozy_nVlakySpec;

        private global::System.Data.DataRelation relationFK_Vlaky_nVlaku_VlakyUseky_nVlaku;

        private global::System.Data.DataRelation relationFK_InfraUseky_nInfraUseku_VlakyUseky_nInfraUseku;

        private global::System.Data.DataRelation relationFK_VlakyVozyTypy_nVlakyVozyTypy_VlakyVozyOrg_nVlakyVozyTypy;

        private global::System.Data.DataRelation relationFK_VlakyVozy_nVlakyVozu_VlakyVozyOrg_nVlakyVozu;

        private global::System.Data.DataRelation relationFK_VzdKod_nVzdKod_VzdAkt_nVzdKod;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_VzdAkt_nUdal;

        private global::System.Data.DataRelation relationFK_AnPrj_nAnPrj_VzdKod_nAnPrj;

        private global::System.Data.DataRelation relationFK_Skupiny_nSkupiny_VzdKod_nSkupiny;

        private global::System.Data.DataRelation relationFK_Udal_nUdal_VzdUkol_nUdal;

        private global::System.Data.DataRelation relationFK_AnHranyPoz_nAnHranyPoz_VzdUkol_nAnHranyPoz;

        private global::System.Data.DataRelation relationFK_Prostr_nProstr_Zasoby_nProstr;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Zasoby_nOsoby;

        private global::System.Data.DataRelation relationFK_OrgStrukt_nOrgStrukt_Zasoby_nOrgStrukt;

        private global::System.Data.DataRelation relationFK_Zpr_nZpr_Zasoby_nZpr;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Zasoby_nOrgDodav;

        private global::System.Data.DataRelation relationFK_Smlouvy_nSmlouvy_Zasoby_nSmlouvy;

        private global::System.Data.DataRelation relationFK_Sklady_nSkladu_Zasoby_nSkladu;

        private global::System.Data.DataRelation relationFK_Osoby_nOsoby_Zpr_nOsobyOdp;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Zpr_nOrg;

        private global::System.Data.DataRelation relationFK_Org_nOrg_Zpr_nUsuOrg;

        private global::System.Data.DataRelation relationFK_Adresy_nAdresy_Zpr_nAdresyZpr;

        private global::System.Data.DataRelation relationFK_Adresy_nAdresy_Zpr_nAdresyPrac;

        private global::System.Data.DataRelation relationFK_VzdAkt_nVzdAkt_ZpravyOde_nVzdAkt;

        private global::System.Data.DataRelation relationFK_KanEvent_nKanEvent_ZpravyOde_nKanEvent;

        private global::System.Data.DataRelation relationFK_VzdAkt_nVzdAkt_ZpravyPri_nVzdAkt;
    }
}
