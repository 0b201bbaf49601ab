/*
 * Writes the pending changes of a DataTable and its related tables to the database as a step of a
 * DbTransaction. Create builds one provider-specific command, SqlCommand or OleDbCommand, chosen
 * by the transaction's ProviderType. BeforeBegin binds that command to the transaction's
 * connection and IDbTransaction, so it needs Create to have run first. Action then passes
 * BaseTable to Update. Update deletes, updates and inserts in that order, and finally accepts the
 * changes. The same command object is reused for every statement, with its SQL coming from the
 * SQLBuilder.
 */
using System;
using System.Data;

using Jalvarix.Lanvotor.Tools;
using Jalvarix.Lanvotor.KanCore;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Jalvarix.Lanvotor.KanDb
{
	/// <summary>
	/// Zakladni trida pro provadni SqlCommandu
	/// </summary>
	public class DbCommand : Process
	{
		#region Vlastnosti

		#region Konstanty

		private const string abortNotBaseTable = "Není nastaven BaseTable pro update na DbCommandu !";

		#endregion

		#region Privatni promenne

		/// <summary>
		/// One command serves every statement; before each execution its text is replaced, either
		/// by assigning CommandText or through SQLBuilder.SetInsert and SetUpdate.
		/// </summary>
		private IDbCommand command;
		private SQLBuilder sQLBuilder;
		/// <summary>
		/// Table whose Added, Modified and Deleted rows Action writes; related tables are reached
		/// through its DataSet relations.
		/// </summary>
		private DataTable baseTable;

		#endregion

		#region Citelne vlastnosti

		public SQLBuilder SQLBuilder
		{
			get { return sQLBuilder; }
		}

		/// <summary>
		/// Tabulka se kterou se pracuje. Jeji jmeno urcuje tabulky se kterou databazee pracuje.
		/// </summary> 
		public DataTable BaseTable
		{
			get { return baseTable; }
			set { baseTable = value; }
		}

		/// <summary>
		/// Prvek obalujici SqlCommand.
		/// </summary>
		public IDbCommand Command
		{
			get { return command; }
		}

		#endregion
		#region Chranene pomocne promene

		protected Jalvarix.Lanvotor.KanDb.DbTransaction DbTransaction
		{
			get
			{
				// The cast assumes the base class's Thread is the DbTransaction handed to the
				// constructor; any other Thread type throws InvalidCastException here.
				return (Jalvarix.Lanvotor.KanDb.DbTransaction)this.Thread;
			}
		}

		#endregion

		#endregion
		#region Konstruktor

		public DbCommand(DbTransaction transaction) : base(transaction)
		{
			this.sQLBuilder = new SQLBuilder(transaction.ConnectionString);
		}

		#endregion

		#region Privatni Metody

		/// <summary>
		/// Provede se pred kazdym pridanim radku
		/// </summary> 
		public virtual void BeforeAddRow(System.Data.DataRow row)
		{
		}

		#endregion

		#region Chranene a virtualni metody

		#region Pracovni metoda

		/// <summary>
		/// A missing BaseTable is reported through Abort before Update is reached.
		/// </summary>
		public override void Action()
		{
			if (BaseTable == null)
			{
				this.Abort(abortNotBaseTable);
			}
			this.Update(BaseTable);
		}
		
		#endregion

		#region Inicializacni metody

		protected override void Init ()
		{
			base.Init ();
		}

		protected override void Prepare ()
		{
			base.Prepare ();
		}

		public override void BeforeBegin()
		{
			base.BeforeBegin ();
			// Both must be set so every statement runs on the transaction's connection and inside
			// its IDbTransaction; command is null unless Create has already run.
			command.Connection = this.DbTransaction.Connection;
			command.Transaction = this.DbTransaction.Transaction;
		}

		protected override void Create ()
		{
			base.Create ();
			this.CreateCommand();
		}
		#endregion

		protected virtual void CreateCommand()
		{
			command = null;
			// priprava provideru
			switch(this.DbTransaction.ProviderType)
			{
				case ProviderTypes.MsSql:
				{ 
					SqlCommand msCommand = new SqlCommand();
					command = msCommand;
				}
					break;
				case ProviderTypes.OleDb:
				{ 
					OleDbCommand msCommand = new OleDbCommand();
					command = msCommand;
				}
					break;
			}
			if (command == null)
			{
				Abort("Nepodporovaný typ provideru na commandu");
			}
		}

		/// <summary>
		/// Deletes run first and walk cascading child tables before the parent. Updates and inserts
		/// walk parent tables before the child, so a parent row and its new key exist before child
		/// rows that refer to it are written.
		/// </summary>
		protected virtual void Update(DataTable baseTable)
		{
			// smazani
			this.ExecuteDelete(baseTable);
			// update
			this.ExecuteUpdate(baseTable);
			// insert s nastavenim pk parent tabulky
			this.ExecuteInsert(baseTable);

			// AcceptChanges must run after all three passes, because it turns Added and Modified
			// rows into Unchanged and removes Deleted rows, which would hide them from the
			// RowState checks.
			this.AcceptUpdate(baseTable);
		}

		#region Insert a Delete

		protected void ExecuteInsert(DataTable table)
		{
			this.ExecuteInsert(table, true);
		}

		/// <summary>
		/// Skips reading back keys for this table only; its parent tables are still inserted with
		/// setPk true by the recursion.
		/// </summary>
		protected void ExecuteInsertNoPk(DataTable table)
		{
			this.ExecuteInsert(table, false);
		}
		protected void ExecuteDelete(DataTable table)
		{
			this.ExecuteDelete(table, false);
		}

		/// <summary>
		/// Runs one SQLBuilder.Delete(table) statement and skips both the per-row pass and the
		/// cascade walk.
		/// </summary>
		protected void ExecuteDeleteAll(DataTable table)
		{
			this.ExecuteDelete(table, true);
		}

		/// <summary>
		/// Accepts parent tables before this one; a parent reached through two relations is simply
		/// accepted twice.
		/// </summary>
		protected void AcceptUpdate(DataTable table)
		{
			foreach(DataRelation relation in table.ParentRelations)
			{
				this.AcceptUpdate(relation.ParentTable);
			}
	
			table.AcceptChanges();
		}

		#endregion
		#endregion


		#region Neverejne pomocne metody

		#region Directni volani

		/// <summary>
		/// For each Added row, SetInsert fills the command. With setPk, the identity select is
		/// appended and ExecuteScalar returns the new key, which goes into the first primary-key
		/// column only. For example, an Orders row with key Id gets Id = 42 when the scalar is 42.
		/// Under the default cascade update rule of the relation's foreign key, DataSet copies that
		/// key into the child rows before they are inserted.
		/// </summary>
		protected void ExecuteInsert(DataTable table, bool setPk)
		{
			try
			{
				foreach(DataRelation relation in table.ParentRelations)
				{
					this.ExecuteInsert(relation.ParentTable, true);
				}

				foreach(DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Added)
					{
						this.SQLBuilder.SetInsert(this.Command, row);
						if (setPk)
						{
							(this.Command).CommandText += this.SQLBuilder.IdentitySelect();

							object lastPK = this.Command.ExecuteScalar();
							
							// A null scalar, or a table with no primary key, leaves the row's key
							// as it was.
							if ((lastPK != null) && (row.Table.PrimaryKey.Length > 0))
							{
								row[row.Table.PrimaryKey[0]] = lastPK;
							}
						}
						else
						{
							this.Command.ExecuteNonQuery();
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				// Only the exception's message is passed on to Abort.
				Abort(ex.Message);
			}
		}

		/// <summary>
		/// Child tables are visited only through relations whose delete rule is Cascade. Their
		/// Deleted rows are removed first, so the database does not still hold child rows for a
		/// parent row being deleted.
		/// </summary>
		protected void ExecuteDelete(DataTable table, bool all)
		{
			try
			{
				if (all)
				{
					Command.CommandText = this.SQLBuilder.Delete(table);
					Command.ExecuteNonQuery();
					return;
				}
				
				foreach(DataRelation relation in table.ChildRelations)
				{
					// A relation built without constraints has no ChildKeyConstraint; the
					// resulting exception reaches Abort through the catch below.
					if (relation.ChildKeyConstraint.DeleteRule == Rule.Cascade)
					{
						this.ExecuteDelete(relation.ChildTable, false);
					}
				}

				foreach (DataRow row in table.Rows)
				{
					
					if (row.RowState == DataRowState.Deleted)
					{
						Command.CommandText = this.SQLBuilder.Delete(row);
						Command.ExecuteNonQuery();
					}
				}
			}
			catch(System.Exception ex)
			{
				Abort(ex.Message);
			}			
		}

		/// <summary>
		/// Parent tables are updated before this table, in the same order ExecuteInsert uses.
		/// </summary>
		protected void ExecuteUpdate(DataTable table)
		{
			try
			{
				foreach(DataRelation relation in table.ParentRelations)
				{
					this.ExecuteUpdate(relation.ParentTable);
				}

				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Modified)
					{
						this.SQLBuilder.SetUpdate(this.Command, row);
						this.Command.ExecuteNonQuery();
					}
				}
			}
			catch(System.Exception ex)
			{
				Abort(ex.Message);
			}		
		}

		#endregion
		#endregion
	}
}
