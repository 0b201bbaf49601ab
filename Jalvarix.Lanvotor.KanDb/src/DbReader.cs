/*
 * Wraps a provider-specific forward-only data reader that opens itself lazily. The first Read or
 * Open creates the connection and command once. Each opening then lets PrepareSQLSelect adjust the
 * select, builds the command text from it, opens the connection and executes the reader. When rows
 * run out or reading fails, the reader, connection and SQLSelect are released, so a later opening
 * throws unless PrepareSQLSelect or the SQLSelect setter supplies a new select. Subclasses hook in
 * through the protected virtual steps.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Lanvotor.KanDb {

    /// <summary>Forward only IDataReader</summary>
    public class DbReader {
        #region Constants
        const string abortUnknownProvider = "Nepodporovaný typ provideru na commandu !";
        const string abortIndOutOfRange = "Index sloupce pro IDataReader mimo rozsah !";
        const string abortSelectIsEmpty = "Select příkaz pro DbReader je prázdný !";
        const string abortNoSelect = "Neexistuje Select příkaz pro DbReader !";
        #endregion
        #region Properties and fields
        public object this [int ind] {
            get {
                // Valid indexes run from 0 to FieldCount-1, and the reader only exists while open,
                // so this needs a prior successful Open or Read.
                if ((ind > -1) && (ind < reader.FieldCount)) {
                    return reader[ind];
                } else {
                    throw new Exception(abortIndOutOfRange);
                }
            }
        }
       
        SQLSelect sQLSelect;
        public SQLSelect SQLSelect { 
            get { return sQLSelect; }
            set { sQLSelect = value; }
        }

        IDataReader reader;
        
        bool isOpen;
        public bool IsOpen { get { return isOpen; } }
        
        bool isInit;        
        protected bool IsInit { get { return isInit; } }

        IDbConnection connection;
        IDbCommand command;
        
        IDbConnectionString connectionString;        
        public IDbConnectionString ConnectionString {
            get { return connectionString; }
        }
        public ProviderTypes ProviderType { get { return connectionString.ProviderType; }}
        #endregion
        #region Constructors
        public DbReader(IDbConnectionString dbConnectionString) {
            connectionString = dbConnectionString; 
            // The default select is built from the same connection string; CleanUp later discards
            // it.
            sQLSelect = new SQLSelect(ConnectionString);
        }

        /// <summary>Reader na vlastním spojení do databáze transakce</summary>
        public DbReader(DbTransaction transaction) : this(transaction.ConnectionString) {
        }
        #endregion
        #region Methods
        public void Open() {
            if (IsOpen) return;
            // Connection and command are created only once and reused by later openings; only
            // Prepare runs again each time.
            if (IsInit == false) Init();
            try {
                Prepare();
            } catch (Exception x) {
                // Releases the reader and connection before rethrowing, and isOpen stays false, so
                // Open can be retried.
                CleanUp();            
                throw x;
            }
            isOpen = true;            
        }

        public void Close() {
            if (IsOpen == false) return;
            CleanUp();
            isOpen = false;            
        }
        
        /// <summary>Přesune se na další record</summary>
        /// <returns>True pokud se lze posunout</returns>
        public bool Read() {
            // Because Read opens on demand, callers may loop on Read without calling Open first.
            Open();
            bool readed = false;
            try {
                readed = reader.Read();
            } catch (Exception x) {
                CleanUp();
                isOpen = false;
                throw x;
            }
            // Exhausting the rows closes everything, including the select, so another Read after
            // false reopens and needs a new select.
            if (!readed) Close();
            return readed;
        }
        protected virtual void Init() {
            if (IsInit) return;
            Create();
            isInit = true;
        }

        protected virtual void Prepare() {
            PrepareSQLSelect();
            // PrepareSQLSelect runs first so a subclass can rebuild or replace the select before
            // this null check.
            if (this.SQLSelect == null) throw new Exception(abortNoSelect);
            command.CommandText = this.SQLSelect.Select();
            // The text is checked before the connection opens, so an empty select fails without
            // touching the database.
            if (command.CommandText == String.Empty) throw new Exception(abortSelectIsEmpty);
            OpenConnection();
            CreateReader();
        }

        protected virtual void CleanUp() {
            CloseReader();
            CloseConnection();
            // Dropping the select here is why each reopening needs a fresh one.
            sQLSelect = null;
            this.reader = null;
        }

        protected virtual void Create() {
            CreateConnection();
            CreateCommand();
        }
        
        protected virtual void CreateConnection() {
            connection = connectionString.CreateDbConnection();
        }
        
        protected virtual void CreateCommand() {
            command = null;
            switch (ProviderType) {
                case ProviderTypes.MsSql: 
                    command = new SqlCommand();
                    break;
    
                case ProviderTypes.OleDb: 
                    command = new OleDbCommand();
                    break;
            }
            // Only MsSql and OleDb get a command; any other provider type fails here, during the
            // first opening.
            if (command == null) throw new Exception(abortUnknownProvider);
            command.Connection = connection;
        }

        protected virtual void CreateReader() {
            this.reader = command.ExecuteReader();
        }
        
        protected virtual void PrepareSQLSelect() {
        }
        #endregion
        #region Utilities
        private void OpenConnection() {
            // A connection that is already open is left as is.
            if ((connection != null) && (connection.State != ConnectionState.Open)) {
                connection.Open();
            }
        }

        private void CloseConnection() {
            if((connection != null) && (connection.State == ConnectionState.Open)) {
                connection.Close();
            }
        }

        private void CloseReader() {
            if ((reader != null)&&(!reader.IsClosed)) {
                reader.Close();
            }
        }
        #endregion
    }
}
