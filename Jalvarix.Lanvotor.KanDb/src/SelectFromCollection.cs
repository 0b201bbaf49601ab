using System.Data;

namespace Jalvarix.Lanvotor.KanDb
{	
	public class SelectFromCollection
	{
		#region Vlastnosti

		#region Konstanty

		private const string leftOuterJoin = "LEFT OUTER JOIN";
		private const string rightOuterJoin = "RIGHT OUTER JOIN";
		private const string joinKey = "JOIN";

		#endregion

		#region Privatni promenne

		private System.Data.DataTable baseTable;
		private System.Data.DataRelationCollection relations;

		#endregion

		#region Citelne Vlastnosti

		/// <summary>
		/// Tabulka ze ktere se nacitaji data
		/// </summary>
		public System.Data.DataTable BaseTable
		{
			get { return baseTable; }
			set { baseTable = value; }
		}

		/// <summary>
		/// Kolekce relaci
		/// </summary>
		public DataRelationCollection Relations
		{
			get { return relations; }
		}
		#endregion

		#endregion

		#region Metody

		#region Public methods

		/// <summary>
		///  Přidá tabulku a odpovidajici relaci tabulek do prikazu select. Řídící formu JOIN upřesňuje w3school.cz 
		//   http://www.w3schools.com/sql/sql_join.asp.
		/// </summary>
		/// <param name="relation">Relace mezi tabulkami.</param>
		public void AddJoin(DataRelation relation)
		{
			// Anything not explicitly marked RIGHT OUTER JOIN is added as LEFT OUTER JOIN,
			// including a relation seen for the first time.
			if (GetJoinType(relation) == JoinTypes.RightOuterJoin)
			{
				AddRightOuterJoin(relation);
			}
			else
			{
				AddLeftOuterJoin(relation);
			}
		}

		/// <summary>
		///  Přidá tabulku a odpovidajici relaci tabulek do prikazu select přes podminku LEFT OUTER JOIN. Řídící formu JOIN
		///  upřesňuje w3school.cz http://www.w3schools.com/sql/sql_join.asp.
		/// </summary>
		/// <param name="relation">Relace mezi tabulkami.</param>
		public void AddLeftOuterJoin(DataRelation relation)
		{
			AddRelation(relation, leftOuterJoin);
		}

		public void AddRightOuterJoin(DataRelation relation)
		{
			AddRelation(relation, rightOuterJoin);
		}

		/// <summary>
		/// Ziská druh relace (LEFT OUTER JOIN ...)
		/// </summary>
		/// <param name="relation">Relace</param>
		/// <returns>Typ spojte</returns>
		public JoinTypes GetJoinType(DataRelation relation)
		{
			// Without a JOIN extended property the relation counts as a left outer join.
			if (relation.ExtendedProperties[joinKey] != null)
			{
				string joinValue = relation.ExtendedProperties[joinKey].ToString();
				if (joinValue == rightOuterJoin)
				{
					return JoinTypes.RightOuterJoin;
				}
			}
			return JoinTypes.LeftOuterJoin;
		}

		/// <summary>
		/// Ziská druh relace (LEFT OUTER JOIN ...)
		/// </summary>
		/// <param name="relation">Relace</param>
		/// <returns>Textovy nazev operace</returns>
		public string GetJoin(DataRelation relation)
		{
			// Throws a NullReferenceException when the relation has no JOIN property set.
			return relation.ExtendedProperties[joinKey].ToString();
		}
		#endregion

		#region Private methods

		private void AddRelation(DataRelation relation, string joinName)
		{
			// The first relation added fixes the base table to its child table.
			if (baseTable == null)
			{
				this.BaseTable = relation.ChildTable;
			}
			DataSet ds = this.BaseTable.DataSet;
			if (ds == null)
			{
				// nova dataset + pridani vsech potrebnych prvku
				ds = new DataSet();
				// A base table outside any DataSet is placed in a new one so its relation
				// collection can hold the joins.
				ds.Tables.Add(this.BaseTable);
			}

			if (this.Relations == null)
			{
				relations = ds.Relations;
			}
			// Relations are matched by name, so adding the same relation again only updates its
			// join type.
			DataRelation localRelation = this.Relations[relation.RelationName];
			if (localRelation == null)
			{
				localRelation = relation;
				relations.Add(localRelation);
			}

			// pri priprave sql je nutne umoznit prefixovat (alias tabulek)
			if (relation.ParentTable.Prefix == string.Empty)
			{
				relation.ParentTable.Prefix = relation.RelationName + relation.ParentTable.TableName;
			}
			if (relation.ChildTable.Prefix == string.Empty)
			{
				relation.ChildTable.Prefix = relation.RelationName + relation.ChildTable.TableName;
			}

			// priprava ExtendedProperties = JOIN
			if (localRelation.ExtendedProperties.ContainsKey(joinKey))
			{
				localRelation.ExtendedProperties[joinKey] = joinName;
			}
			else
			{
				localRelation.ExtendedProperties.Add(joinKey, joinName);
			}
		}
		#endregion

		#endregion
	}
}
