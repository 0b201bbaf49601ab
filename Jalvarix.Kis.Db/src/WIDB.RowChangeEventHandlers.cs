namespace Jalvarix.Kis.Db {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class WIDB : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_KpRowChangeEventHandler(object sender, vw_KpRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_KpDataRowChangeEventHandler(object sender, vw_KpDataRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_KpObjRowChangeEventHandler(object sender, vw_KpObjRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_ZasobyRowChangeEventHandler(object sender, vw_ZasobyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_PotrebyRowChangeEventHandler(object sender, vw_PotrebyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_SluzbyStavRowChangeEventHandler(object sender, vw_SluzbyStavRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OhrozeniRowChangeEventHandler(object sender, vw_OhrozeniRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OhrozPricRowChangeEventHandler(object sender, vw_OhrozPricRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OhrozDuslRowChangeEventHandler(object sender, vw_OhrozDuslRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_ZprRowChangeEventHandler(object sender, vw_ZprRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_ShpDataRowChangeEventHandler(object sender, vw_ShpDataRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OrgOsobyRowChangeEventHandler(object sender, vw_OrgOsobyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_PocetPracRowChangeEventHandler(object sender, vw_PocetPracRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OsobyRowChangeEventHandler(object sender, vw_OsobyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OrgAdresyRowChangeEventHandler(object sender, vw_OrgAdresyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OrgSoucRowChangeEventHandler(object sender, vw_OrgSoucRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OrgSpojeRowChangeEventHandler(object sender, vw_OrgSpojeRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OrgStruktOsobyRowChangeEventHandler(object sender, vw_OrgStruktOsobyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OsobyAdresyRowChangeEventHandler(object sender, vw_OsobyAdresyRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OsobySpojeRowChangeEventHandler(object sender, vw_OsobySpojeRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_OrgStruktRowChangeEventHandler(object sender, vw_OrgStruktRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_ShpMaxCountRowChangeEventHandler(object sender, vw_ShpMaxCountRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_UlozeniNLRowChangeEventHandler(object sender, vw_UlozeniNLRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow delegate.
        ///</summary>
        public delegate void vw_SmlouvyRowChangeEventHandler(object sender, vw_SmlouvyRowChangeEvent e);
    }
}
