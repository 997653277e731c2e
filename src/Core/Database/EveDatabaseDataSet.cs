/*
 * Builds a typed DataSet of five tables, each declared through one generic base that takes a table
 * name, a row factory and alternating column name and type pairs. Every column maps to an XML
 * attribute, and the first column becomes the primary key. This lets the ReadXml call in
 * CoreClass.LoadDatabase fill rows from attribute-style elements, and lets the FindBy methods look
 * rows up by key. Row classes read their columns by name and cast to the declared type; some add
 * Is...Null checks for columns that may be empty.
 */
using System;
using System.Data;

namespace Core.Database
{
    /// <summary>
    /// Typed DataSet over EVE's static data, with the tables that the program reads.
    /// </summary>
    public class EveDatabaseDataSet : DataSet
    {
        public EveDatabaseDataSet()
        {
            DataSetName = "EveDatabaseDataSet";
            // Each table is stored in its readonly field and added to Tables, so both refer to one
            // object; with IgnoreSchema, ReadXml loads only data that matches tables and columns
            // defined here and drops the rest.
            Tables.Add(invTypes = new invTypesDataTable());
            Tables.Add(invMarketGroups = new invMarketGroupsDataTable());
            Tables.Add(invMetaTypes = new invMetaTypesDataTable());
            Tables.Add(invBlueprintTypes = new invBlueprintTypesDataTable());
            Tables.Add(mapDenormalize = new mapDenormalizeDataTable());
        }

        public readonly invTypesDataTable invTypes;
        public readonly invMarketGroupsDataTable invMarketGroups;
        public readonly invMetaTypesDataTable invMetaTypes;
        public readonly invBlueprintTypesDataTable invBlueprintTypes;
        public readonly mapDenormalizeDataTable mapDenormalize;

        /// <summary>
        /// A table of TRow whose first column is its primary key; the data file holds each row's
        /// columns as attributes.
        /// </summary>
        public abstract class EveDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Called by NewRowFromBuilder so that rows the table creates are the typed TRow class
            /// rather than plain DataRow.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> m_newRow;

            /// <summary>
            /// columns must alternate name then Type, read two at a time: ("typeID", typeof(short),
            /// "typeName", typeof(string)) adds two columns, and an odd count fails on the last
            /// name's missing type.
            /// </summary>
            protected EveDataTable(string name, Func<DataRowBuilder, TRow> newRow, params object[] columns)
            {
                TableName = name;
                m_newRow = newRow;
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]).ColumnMapping = MappingType.Attribute;
                // Only the first column forms the key, so its values must be unique across the
                // table's rows.
                PrimaryKey = new DataColumn[] { Columns[0] };
            }

            protected TRow FindByKey(object key)
            {
                // Rows.Find searches the primary key and gives null when no row has that key,
                // which every FindBy caller must check.
                return (TRow)Rows.Find(key);
            }

            protected override Type GetRowType()
            {
                // Together with NewRowFromBuilder this lets the base DataTable create and
                // enumerate TRow instances.
                return typeof(TRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return m_newRow(builder);
            }
        }

        public class invTypesDataTable : EveDataTable<invTypesRow>
        {
            /// <summary>
            /// typeID is listed first, so it is the primary key that FindBytypeID searches.
            /// </summary>
            public invTypesDataTable()
                : base("invTypes", b => new invTypesRow(b), "typeID", typeof(short), "typeName", typeof(string),
                       "published", typeof(byte), "marketGroupID", typeof(short), "description", typeof(string)) { }

            public invTypesRow FindBytypeID(short typeID) { return FindByKey(typeID); }
        }

        public class invTypesRow : DataRow
        {
            internal invTypesRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter casts the stored value, so reading a null column (DBNull) throws
            /// InvalidCastException; test the matching Is...Null method first where one exists.
            /// </summary>
            public short typeID { get { return (short)this["typeID"]; } }
            public string typeName { get { return (string)this["typeName"]; } }
            public byte published { get { return (byte)this["published"]; } }
            public short marketGroupID { get { return (short)this["marketGroupID"]; } }
            /// <summary>
            /// Unlike the other getters, description gives "" for a null value instead of throwing.
            /// </summary>
            public string description { get { return IsNull("description") ? "" : (string)this["description"]; } }
            /// <summary>
            /// Test this before reading marketGroupID, which throws on a null value.
            /// </summary>
            public bool IsmarketGroupIDNull() { return IsNull("marketGroupID"); }
        }

        public class invMarketGroupsDataTable : EveDataTable<invMarketGroupsRow>
        {
            /// <summary>
            /// marketGroupID is the key; parentGroupID may be null, so check IsparentGroupIDNull
            /// before reading it.
            /// </summary>
            public invMarketGroupsDataTable()
                : base("invMarketGroups", b => new invMarketGroupsRow(b), "marketGroupID", typeof(short),
                       "marketGroupName", typeof(string), "parentGroupID", typeof(short)) { }
        }

        public class invMarketGroupsRow : DataRow
        {
            internal invMarketGroupsRow(DataRowBuilder builder) : base(builder) { }

            public short marketGroupID { get { return (short)this["marketGroupID"]; } }
            public string marketGroupName { get { return (string)this["marketGroupName"]; } }
            public short parentGroupID { get { return (short)this["parentGroupID"]; } }
            public bool IsparentGroupIDNull() { return IsNull("parentGroupID"); }
        }

        public class invMetaTypesDataTable : EveDataTable<invMetaTypesRow>
        {
            /// <summary>
            /// typeID is the key, so each type has at most one row here.
            /// </summary>
            public invMetaTypesDataTable()
                : base("invMetaTypes", b => new invMetaTypesRow(b), "typeID", typeof(short),
                       "parentTypeID", typeof(short), "metaGroupID", typeof(short)) { }

            public invMetaTypesRow FindBytypeID(short typeID) { return FindByKey(typeID); }
        }

        public class invMetaTypesRow : DataRow
        {
            internal invMetaTypesRow(DataRowBuilder builder) : base(builder) { }

            public short typeID { get { return (short)this["typeID"]; } }
            public short parentTypeID { get { return (short)this["parentTypeID"]; } }
            public short metaGroupID { get { return (short)this["metaGroupID"]; } }
        }

        public class invBlueprintTypesDataTable : EveDataTable<invBlueprintTypesRow>
        {
            /// <summary>
            /// blueprintTypeID is the key; BlueprintPage looks productTypeID up in invTypes to name
            /// the product.
            /// </summary>
            public invBlueprintTypesDataTable()
                : base("invBlueprintTypes", b => new invBlueprintTypesRow(b), "blueprintTypeID", typeof(short),
                       "productTypeID", typeof(short)) { }

            public invBlueprintTypesRow FindByblueprintTypeID(short blueprintTypeID) { return FindByKey(blueprintTypeID); }
        }

        public class invBlueprintTypesRow : DataRow
        {
            internal invBlueprintTypesRow(DataRowBuilder builder) : base(builder) { }

            public short blueprintTypeID { get { return (short)this["blueprintTypeID"]; } }
            public short productTypeID { get { return (short)this["productTypeID"]; } }
        }

        public class mapDenormalizeDataTable : EveDataTable<mapDenormalizeRow>
        {
            /// <summary>
            /// itemID is an int key, unlike the short keys of the other tables;
            /// Assets.FindItemLocation passes location IDs to FindByitemID.
            /// </summary>
            public mapDenormalizeDataTable()
                : base("mapDenormalize", b => new mapDenormalizeRow(b), "itemID", typeof(int), "itemName", typeof(string)) { }

            public mapDenormalizeRow FindByitemID(int itemID) { return FindByKey(itemID); }
        }

        public class mapDenormalizeRow : DataRow
        {
            internal mapDenormalizeRow(DataRowBuilder builder) : base(builder) { }

            public int itemID { get { return (int)this["itemID"]; } }
            public string itemName { get { return (string)this["itemName"]; } }
        }
    }
}
