using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.OleDb;

using Jalvarix.Lanvotor.Tools;

namespace Jalvarix.Lanvotor.KanDb {

    /// <summary>Generátor SQL příkazů pro jeden vybraný DataTable nebo DataRow</summary>
    public class SQLBuilder {
        #region Constantns
        private const string abortNoTable    = "Není nastavena tabulka pro SQL Builder !";
        private const string abortNoRow      = "Není nastaven řádek pro SQL Builder !";
        private const string abortNoSupportDbType = "SQL Builder nepodporuje aktuální DbType !";        
        private const string abortNoSupportDbProvider = "SQL Builder nepodporuje aktuální Db Provider !";
        #endregion
        #region Properties
        IDbConnectionString connectionString;
        public ProviderTypes ProviderType { get { return connectionString.ProviderType; }}
        public Providers Provider { get { return connectionString.Provider; }}
        public DatabaseTypes DatabaseType { get { return connectionString.DatabaseType; }}
        bool nullEmptyString;
        public bool NullEmptyString {
            get { return nullEmptyString; }
            set { nullEmptyString = value; }
        }
        #endregion
        #region Constructor
        public SQLBuilder(IDbConnectionString dbConnectionString)
        {
            connectionString = dbConnectionString;
            NullEmptyString = true;
        }
        #endregion
        #region Methods
        public virtual String Select() {
            return "";
        }

        /// <summary>Vrací Insert příkaz pro jeden řádek</summary>
        /// <param name="dataRow">vybraný aktuální (Added) řádek</param>
        /// <returns>Příkaz INSERT INTO</returns>
        /// <remarks>Pokud je sloupec typu AutoIncrement, pak jej do INSERTu nezahrnuje.
        /// Důvod je, že v Accessu i v MSSQL je generován primární PK klíč do AutoIncrement
        /// sloupce automaticky</remarks>
        public virtual String Insert(DataRow dataRow) {

            if (dataRow == null) {
                throw new Exception(abortNoRow);
            }
            DataTable dataTable = dataRow.Table;
            
            string valueString = "";
            string columnString = "";                
            foreach (DataColumn dc in dataTable.Columns) {            
                if (dc.AutoIncrement == false) {                                 
                    if (dataRow[dc] != DBNull.Value) {
                        columnString = columnString + dc.ColumnName + ",";
                        valueString = valueString + GetSQLValueString(dataRow[dc], dc.DataType) + ",";
                    }
                }                            
            }    
            string sqlString = InsertInto() + dataTable.TableName + " (";
            sqlString = sqlString + columnString.Remove(columnString.Length - 1, 1) + ") values (";
            sqlString = sqlString + valueString.Remove(valueString.Length - 1, 1) + ")";
            return sqlString;
        }           


        /// <summary>Nastaví Insert příkaz do Command a připraví jeho parametry</summary>
        /// <param name="command">implementace odpovedujíci IDbCommand</param>
        /// <param name="dataRow">vybraný aktuální (Added) řádek</param>
        /// <remarks>Pokud je sloupec typu AutoIncrement, pak jej do INSERTu nezahrnuje.
        /// Důvod je, že v Accessu i v MSSQL je generován primární PK klíč do AutoIncrement
        /// sloupce automaticky</remarks>
        public void SetInsert(IDbCommand command, DataRow dataRow) {

            if (dataRow == null) {
                throw new Exception(abortNoRow);
            }
            
            DataTable dataTable = dataRow.Table;
            
            command.Parameters.Clear();
            
            string valueString = "";
            string columnString = "";                
            foreach (DataColumn dc in dataTable.Columns) {                          
                if (dc.AutoIncrement == false) {                      
                    if (dataRow[dc] != DBNull.Value) {                        
                        columnString = columnString + dc.ColumnName + ",";
                        valueString = valueString + GetParamPointer(dc) + ",";                 
                        AddParam(command, dc, dataRow[dc]);
                    }
                }                   
            }    
            string sqlString = InsertInto() + dataTable.TableName + " (";
            sqlString = sqlString + columnString.Remove(columnString.Length - 1, 1) + ") values (";
            sqlString = sqlString + valueString.Remove(valueString.Length - 1, 1) + ")";
            command.CommandText = sqlString;
        }
        
        /// <summary>Nastaví Pudate příkaz do Command a připraví jeho parametry na základě řádku DataRow</summary>
        /// <param name="command">implementace odpovedujíci IDbCommand</param>
        /// <param name="row">vybraný aktuální (Added) řádek</param>
        public void SetUpdate(IDbCommand command, DataRow row) {
            if (row == null) {
                throw new Exception(abortNoRow);
            }

            DataTable dataTable = row.Table;
            
            command.Parameters.Clear();
            
            string valueString = "";
            foreach (DataColumn dc in dataTable.Columns) {   
                if (dataTable.PrimaryKey[0] != dc)
                 {                                      
                    valueString = valueString + dc.ColumnName + "=";
                    valueString = valueString + GetParamPointer(dc) + ",";
                    AddParam(command, dc, row[dc]);
                }            
            }    
            string sqlString = "UPDATE " + dataTable.TableName + " SET ";        
            sqlString = sqlString + valueString.Remove(valueString.Length - 1, 1);        
            sqlString = sqlString + " WHERE " + row.Table.PrimaryKey[0].ColumnName + "=";
            sqlString = sqlString + GetParamPointer(row.Table.PrimaryKey[0]);
            AddParam(command, row.Table.PrimaryKey[0], row[row.Table.PrimaryKey[0]]);
            command.CommandText = sqlString;
        }

        /// <summary>Vrací ukazatel pro parametr DataColumn</summary>
        /// <param name="dataColumn">TableColumn</param>
        /// <returns>Ukazatel na prvek</returns>
        /// <remarks>Význam má to, že v OleDb se nepoužívá zástupné jméno parametru @Name, ale pouze
        /// otazník</remarks>
        public string GetParamPointer(DataColumn dataColumn) {
            switch(ProviderType) {
                case ProviderTypes.MsSql:
                    return GetParamName(dataColumn);
                case ProviderTypes.OleDb: default:
                    return "?";
            }     
        }
        
        /// <summary>Vrací jméno parametru DataColumn</summary>
        public String GetParamName(DataColumn dataColumn) {
            return GetParamName(dataColumn.ColumnName);
        }

        /// <summary>Vrací jméno parametru String</summary>
        public String GetParamName(string columnName) {
            return "@" + columnName;
        }

        public void AddParam(IDbCommand command, DataColumn dataColumn, object data, params DbType[] dbType)
        {
            IDataParameter param = null;
            object outData;

            if(NullEmptyString && data is String && ((string)data) == String.Empty) {
                outData = DBNull.Value;
            } else {
                outData = data;
            }
            
            // Vygeneruj název parametru
            GetParamName(dataColumn);
            
            // Nastavení provideru podle zadaného typu
            switch (ProviderType) {
                case ProviderTypes.MsSql:
                    param = new SqlParameter();
                    break;
                case ProviderTypes.OleDb:
                    param = new OleDbParameter();
                    break;
            }            
            
            // Pokud nemá řádek podporovaný provider, vyvolej výjimku
            if (param == null) {
                throw new Exception(abortNoSupportDbProvider);
            }
            
            // Nastav název parametru
            param.ParameterName  = GetParamName(dataColumn);
            
            // Nastav DbType
            if (dbType != null && dbType.Length > 0) {            
                param.DbType = dbType[0];
            } else if (outData != DBNull.Value) {            
                param.DbType = DbTypeConversion.SystemType2SqlType(outData.GetType());
            }
            
            // Změna protože Access nedodržuje DbType !
            if (Provider == Providers.Jet && param.DbType == DbType.DateTime) {
                OleDbParameter oleparam = param as OleDbParameter;
                if (oleparam != null) {
                    oleparam.OleDbType = OleDbType.Date;
                }
            }
            
            // Nastav hodnotu
            param.Value = outData;
            
            // Napoj parametr
            command.Parameters.Add(param);
        }

        public static string GetSQLValueString(object value, System.Type type) {
            if (type == System.Type.GetType("System.String")) {
                return "'" + Convert.ToString(value).Replace("'", "''") + "'";
            } else if (value is DateTime) {
                // ISO 8601 reads the same whatever the server's language and date format
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            } else if (value is Guid) {
                return "'" + value.ToString() + "'";
            } else {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }        
        
        public virtual String Update() {
            return "";
        }

        public virtual String Delete(DataTable dataTable) {            
            
            // Je DataTable zadaný ?
            if (dataTable == null) {
                throw new Exception(abortNoTable);
            }
            return DeleteFrom() + dataTable.TableName;
        }

        public virtual String Delete(DataRow row) {
            
            // Je řádek zadaný ?
            if (row == null) {
                throw new Exception(abortNoRow);
            }
            
            // Připrav mazání pro řádek
            string sqlString = DeleteFrom() + row.Table.TableName + " WHERE " + row.Table.PrimaryKey[0].ColumnName + "=";
                        
            // Odeber běžící operaci nad řádkem a vyber PK pro smazání
            row.RejectChanges();
            object tmpPk = row[row.Table.PrimaryKey[0]];
            row.Delete();
            
            // Sestav SQL řádek pro smazání běžícího objektu
            sqlString += GetSQLValueString(tmpPk, row.Table.PrimaryKey[0].DataType);
            return sqlString;
        }
 
        public virtual String Procedure() {
            return "";
        }

        public string IdentitySelect() {
            switch (DatabaseType) {
                case DatabaseTypes.MsSQL_2000_DatabaseType: 
                    return " SELECT SCOPE_IDENTITY() AS nPk";
                default:
                    throw new Exception(abortNoSupportDbType);
            }
        }
        #endregion
        #region Utilities
        string DeleteFrom() { 
            return "Delete from ";
        }
        string InsertInto() { 
            return "Insert into ";
        }

        #endregion
    }
}
