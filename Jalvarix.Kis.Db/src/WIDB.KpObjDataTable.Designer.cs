namespace Jalvarix.Kis.Db {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class WIDB : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class KpObjDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KpObjRow AddKpObjRow(decimal Des001, decimal Des002, decimal Des003, decimal Des004, string GidKpObj, string GidTemplKpObj, string GidUzlu, string gKpObj, string Char001, string Char002, int Int001, int Int002, int Int003, string JeNazSkryt, string JeNovaSekce, string JeOpaList, string JeOpaOdp, string JeOpaPop, string JeOpaUko, string JeProstrBil, string JeProstrHarm, string JeProstrList, string JeSilyBil, string JeSilyHarm, string JeSilyList, string JeSloList, string JeSloOdp, string JeSloPop, string JeSloUko, string JeSpojRadky, string JeUkoHarm, string JeUkoList, string JeZahlaviSkryt, string JeZapatiSkryt, int KodSestavy, int KodTab, int KodTypuKpObj, string Log001, string Log002, string Log003, string Log004, string Log005, string Log006, string Log007, string Log008, string Log009, string Log010, string Log011, string Log012, string Log013, string Log014, string Log015, string Log016, string Log017, string Log018, string Log019, string Log020, string NazKpObj, string NazZalozky, DocRow parentDocRowByFK_Doc_nDoc_KpObj_nDocKomentar, DocRow parentDocRowByFK_Doc_nDoc_KpObj_nDocPopKpOb, DocRow parentDocRowByFK_Doc_nDoc_KpObj_nDocPopKpObZa, KpRow parentKpRowByFK_Kp_nKp_KpObj_nKp, int nKpObj, int nKpObjVys, ObrRow parentObrRowByFK_Obr_nObr_KpObj_nObr, SkupinyRow parentSkupinyRowByFK_Skupiny_nSkupiny_KpObj_nSkupiny, SoubRow parentSoubRowByFK_Soub_nSoub_KpObj_nSoub, TypyRow parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKpObj, TypyRow parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKpObj2, TypyRow parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKrizStavu, int nUzlu, ZprRow parentZprRowByFK_Zpr_nZpr_KpObj_nZpr, int PorKpObj, int TabSirka, System.DateTime w_datins, System.DateTime w_datupd, string w_del, string w_osoins, string w_osoupd, string w_upd, string WbsKpObj) {
                KpObjRow rowKpObjRow = ((KpObjRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Des001,
                        Des002,
                        Des003,
                        Des004,
                        GidKpObj,
                        GidTemplKpObj,
                        GidUzlu,
                        gKpObj,
                        Char001,
                        Char002,
                        Int001,
                        Int002,
                        Int003,
                        JeNazSkryt,
                        JeNovaSekce,
                        JeOpaList,
                        JeOpaOdp,
                        JeOpaPop,
                        JeOpaUko,
                        JeProstrBil,
                        JeProstrHarm,
                        JeProstrList,
                        JeSilyBil,
                        JeSilyHarm,
                        JeSilyList,
                        JeSloList,
                        JeSloOdp,
                        JeSloPop,
                        JeSloUko,
                        JeSpojRadky,
                        JeUkoHarm,
                        JeUkoList,
                        JeZahlaviSkryt,
                        JeZapatiSkryt,
                        KodSestavy,
                        KodTab,
                        KodTypuKpObj,
                        Log001,
                        Log002,
                        Log003,
                        Log004,
                        Log005,
                        Log006,
                        Log007,
                        Log008,
                        Log009,
                        Log010,
                        Log011,
                        Log012,
                        Log013,
                        Log014,
                        Log015,
                        Log016,
                        Log017,
                        Log018,
                        Log019,
                        Log020,
                        NazKpObj,
                        NazZalozky,
                        null,
                        null,
                        null,
                        null,
                        nKpObj,
                        nKpObjVys,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        nUzlu,
                        null,
                        PorKpObj,
                        TabSirka,
                        w_datins,
                        w_datupd,
                        w_del,
                        w_osoins,
                        w_osoupd,
                        w_upd,
                        WbsKpObj};
                if ((parentDocRowByFK_Doc_nDoc_KpObj_nDocKomentar != null)) {
                    columnValuesArray[59] = parentDocRowByFK_Doc_nDoc_KpObj_nDocKomentar[6];
                }
                if ((parentDocRowByFK_Doc_nDoc_KpObj_nDocPopKpOb != null)) {
                    columnValuesArray[60] = parentDocRowByFK_Doc_nDoc_KpObj_nDocPopKpOb[6];
                }
                if ((parentDocRowByFK_Doc_nDoc_KpObj_nDocPopKpObZa != null)) {
                    columnValuesArray[61] = parentDocRowByFK_Doc_nDoc_KpObj_nDocPopKpObZa[6];
                }
                if ((parentKpRowByFK_Kp_nKp_KpObj_nKp != null)) {
                    columnValuesArray[62] = parentKpRowByFK_Kp_nKp_KpObj_nKp[11];
                }
                if ((parentObrRowByFK_Obr_nObr_KpObj_nObr != null)) {
                    columnValuesArray[65] = parentObrRowByFK_Obr_nObr_KpObj_nObr[5];
                }
                if ((parentSkupinyRowByFK_Skupiny_nSkupiny_KpObj_nSkupiny != null)) {
                    columnValuesArray[66] = parentSkupinyRowByFK_Skupiny_nSkupiny_KpObj_nSkupiny[4];
                }
                if ((parentSoubRowByFK_Soub_nSoub_KpObj_nSoub != null)) {
                    columnValuesArray[67] = parentSoubRowByFK_Soub_nSoub_KpObj_nSoub[6];
                }
                if ((parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKpObj != null)) {
                    columnValuesArray[68] = parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKpObj[4];
                }
                if ((parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKpObj2 != null)) {
                    columnValuesArray[69] = parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKpObj2[4];
                }
                if ((parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKrizStavu != null)) {
                    columnValuesArray[70] = parentTypyRowByFK_Typy_nTypu_KpObj_nTypuKrizStavu[4];
                }
                if ((parentZprRowByFK_Zpr_nZpr_KpObj_nZpr != null)) {
                    columnValuesArray[72] = parentZprRowByFK_Zpr_nZpr_KpObj_nZpr[11];
                }
                rowKpObjRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowKpObjRow);
                return rowKpObjRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KpObjRow FindBynKpObj(int nKpObj) {
                return ((KpObjRow)(this.Rows.Find(new object[] {
                            nKpObj})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                KpObjDataTable cln = ((KpObjDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new KpObjDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDes001 = base.Columns["Des001"];
                this.columnDes002 = base.Columns["Des002"];
                this.columnDes003 = base.Columns["Des003"];
                this.columnDes004 = base.Columns["Des004"];
                this.columnGidKpObj = base.Columns["GidKpObj"];
                this.columnGidTemplKpObj = base.Columns["GidTemplKpObj"];
                this.columnGidUzlu = base.Columns["GidUzlu"];
                this.columngKpObj = base.Columns["gKpObj"];
                this.columnChar001 = base.Columns["Char001"];
                this.columnChar002 = base.Columns["Char002"];
                this.columnInt001 = base.Columns["Int001"];
                this.columnInt002 = base.Columns["Int002"];
                this.columnInt003 = base.Columns["Int003"];
                this.columnJeNazSkryt = base.Columns["JeNazSkryt"];
                this.columnJeNovaSekce = base.Columns["JeNovaSekce"];
                this.columnJeOpaList = base.Columns["JeOpaList"];
                this.columnJeOpaOdp = base.Columns["JeOpaOdp"];
                this.columnJeOpaPop = base.Columns["JeOpaPop"];
                this.columnJeOpaUko = base.Columns["JeOpaUko"];
                this.columnJeProstrBil = base.Columns["JeProstrBil"];
                this.columnJeProstrHarm = base.Columns["JeProstrHarm"];
                this.columnJeProstrList = base.Columns["JeProstrList"];
                this.columnJeSilyBil = base.Columns["JeSilyBil"];
                this.columnJeSilyHarm = base.Columns["JeSilyHarm"];
                this.columnJeSilyList = base.Columns["JeSilyList"];
                this.columnJeSloList = base.Columns["JeSloList"];
                this.columnJeSloOdp = base.Columns["JeSloOdp"];
                this.columnJeSloPop = base.Columns["JeSloPop"];
                this.columnJeSloUko = base.Columns["JeSloUko"];
                this.columnJeSpojRadky = base.Columns["JeSpojRadky"];
                this.columnJeUkoHarm = base.Columns["JeUkoHarm"];
                this.columnJeUkoList = base.Columns["JeUkoList"];
                this.columnJeZahlaviSkryt = base.Columns["JeZahlaviSkryt"];
                this.columnJeZapatiSkryt = base.Columns["JeZapatiSkryt"];
                this.columnKodSestavy = base.Columns["KodSestavy"];
                this.columnKodTab = base.Columns["KodTab"];
                this.columnKodTypuKpObj = base.Columns["KodTypuKpObj"];
                this.columnLog001 = base.Columns["Log001"];
                this.columnLog002 = base.Columns["Log002"];
                this.columnLog003 = base.Columns["Log003"];
                this.columnLog004 = base.Columns["Log004"];
                this.columnLog005 = base.Columns["Log005"];
                this.columnLog006 = base.Columns["Log006"];
                this.columnLog007 = base.Columns["Log007"];
                this.columnLog008 = base.Columns["Log008"];
                this.columnLog009 = base.Columns["Log009"];
                this.columnLog010 = base.Columns["Log010"];
                this.columnLog011 = base.Columns["Log011"];
                this.columnLog012 = base.Columns["Log012"];
                this.columnLog013 = base.Columns["Log013"];
                this.columnLog014 = base.Columns["Log014"];
                this.columnLog015 = base.Columns["Log015"];
                this.columnLog016 = base.Columns["Log016"];
                this.columnLog017 = base.Columns["Log017"];
                this.columnLog018 = base.Columns["Log018"];
                this.columnLog019 = base.Columns["Log019"];
                this.columnLog020 = base.Columns["Log020"];
                this.columnNazKpObj = base.Columns["NazKpObj"];
                this.columnNazZalozky = base.Columns["NazZalozky"];
                this.columnnDocKomentar = base.Columns["nDocKomentar"];
                this.columnnDocPopKpOb = base.Columns["nDocPopKpOb"];
                this.columnnDocPopKpObZa = base.Columns["nDocPopKpObZa"];
                this.columnnKp = base.Columns["nKp"];
                this.columnnKpObj = base.Columns["nKpObj"];
                this.columnnKpObjVys = base.Columns["nKpObjVys"];
                this.columnnObr = base.Columns["nObr"];
                this.columnnSkupiny = base.Columns["nSkupiny"];
                this.columnnSoub = base.Columns["nSoub"];
                this.columnnTypuKpObj = base.Columns["nTypuKpObj"];
                this.columnnTypuKpObj2 = base.Columns["nTypuKpObj2"];
                this.columnnTypuKrizStavu = base.Columns["nTypuKrizStavu"];
                this.columnnUzlu = base.Columns["nUzlu"];
                this.columnnZpr = base.Columns["nZpr"];
                this.columnPorKpObj = base.Columns["PorKpObj"];
                this.columnTabSirka = base.Columns["TabSirka"];
                this.columnw_datins = base.Columns["w_datins"];
                this.columnw_datupd = base.Columns["w_datupd"];
                this.columnw_del = base.Columns["w_del"];
                this.columnw_osoins = base.Columns["w_osoins"];
                this.columnw_osoupd = base.Columns["w_osoupd"];
                this.columnw_upd = base.Columns["w_upd"];
                this.columnWbsKpObj = base.Columns["WbsKpObj"];
            }
        }
    }
}

#pragma warning restore 1591
