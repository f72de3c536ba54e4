/*
 * A typed DataSet that holds three tables. The workflows go in one, the controls of a workflow in
 * another, and the items of a control in the third. The constructor builds each table once and
 * registers it in Tables under its own name. The read-only properties return those same instances.
 * Each AddDataTableNRow method passes its arguments to Rows.Add by position. NewRowFromBuilder
 * makes every new row the table's own row class, so the cast of the added row succeeds.
 * DataTable2Row and DataTable3Row read their one column by name.
 */
using System;
using System.Data;

namespace SELLELOR.Applications.FrontPanelTemplate
{
    /// <summary>
    /// Typed DataSet behind the three grids of FrontPanelTemplateDlg: DataTable1 holds the
    /// workflows, DataTable2 the controls of the selected workflow and DataTable3 the items of
    /// the selected control. The column names are the grids' DataPropertyNames.
    /// </summary>
    public class WorkflowSettingsDataSet : DataSet
    {
        /// <summary>
        /// Readonly and set only in the constructor, so the properties and Tables always refer to
        /// the same three tables.
        /// </summary>
        private readonly DataTable1DataTable tableDataTable1;
        private readonly DataTable2DataTable tableDataTable2;
        private readonly DataTable3DataTable tableDataTable3;

        public WorkflowSettingsDataSet()
        {
            DataSetName = "WorkflowSettingsDataSet";
            tableDataTable1 = new DataTable1DataTable();
            tableDataTable2 = new DataTable2DataTable();
            tableDataTable3 = new DataTable3DataTable();
            // Registering the tables lets the DataSet find them by TableName ("DataTable1" and so
            // on), which the base call of each table's constructor sets.
            Tables.Add(tableDataTable1);
            Tables.Add(tableDataTable2);
            Tables.Add(tableDataTable3);
        }

        public DataTable1DataTable DataTable1
        {
            get { return tableDataTable1; }
        }

        public DataTable2DataTable DataTable2
        {
            get { return tableDataTable2; }
        }

        public DataTable3DataTable DataTable3
        {
            get { return tableDataTable3; }
        }

        /// <summary>
        /// Workflow list; the key is the workflow number.
        /// </summary>
        public class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable() : base("DataTable1")
            {
                // The column is kept in a variable so it can be made the primary key below.
                DataColumn number = Columns.Add("WorkflowNumber", typeof(int));
                Columns.Add("WorkflowName", typeof(string));
                Columns.Add("OwnerName", typeof(string));
                Columns.Add("PublicitySetting", typeof(string));
                Columns.Add("Password", typeof(string));
                Columns.Add("IPAddress", typeof(string));
                Columns.Add("ShareFolder", typeof(string));
                Columns.Add("LoginUser", typeof(string));
                Columns.Add("LoginPassword", typeof(string));
                Columns.Add("ImageMode", typeof(int));
                Columns.Add("Resolution", typeof(int));
                Columns.Add("FileName", typeof(string));
                Columns.Add("Onepage", typeof(int));
                Columns.Add("Multipage", typeof(int));
                Columns.Add("FileTypeBW", typeof(int));
                Columns.Add("OrigImage", typeof(int));
                Columns.Add("FileTypeColor", typeof(int));
                Columns.Add("JPEGquality", typeof(int));
                Columns.Add("AccessType", typeof(string));
                Columns.Add("PassWordFlag", typeof(bool));
                Columns.Add("OwnerType", typeof(string));
                // The primary key makes WorkflowNumber unique and non-null. Adding a second row
                // with the same number throws ConstraintException.
                PrimaryKey = new DataColumn[] { number };
            }

            public DataTable1Row AddDataTable1Row(int WorkflowNumber, string WorkflowName, string OwnerName,
                string PublicitySetting, string Password, string IPAddress, string ShareFolder, string LoginUser,
                string LoginPassword, int ImageMode, int Resolution, string FileName, int Onepage, int Multipage,
                int FileTypeBW, int OrigImage, int FileTypeColor, int JPEGquality, string AccessType,
                bool PassWordFlag, string OwnerType)
            {
                // Rows.Add fills columns by position, so these 21 arguments must stay in the order
                // of the 21 columns above. For example, JPEGquality is the 18th value and lands in
                // the 18th column. The cast works because NewRowFromBuilder makes the row.
                return (DataTable1Row)Rows.Add(WorkflowNumber, WorkflowName, OwnerName, PublicitySetting, Password,
                    IPAddress, ShareFolder, LoginUser, LoginPassword, ImageMode, Resolution, FileName, Onepage,
                    Multipage, FileTypeBW, OrigImage, FileTypeColor, JPEGquality, AccessType, PassWordFlag, OwnerType);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row this table creates, including those made by Rows.Add, is a
                // DataTable1Row.
                return new DataTable1Row(builder);
            }

            protected override Type GetRowType()
            {
                // Reports the same class that NewRowFromBuilder makes; the two must agree.
                return typeof(DataTable1Row);
            }
        }

        /// <summary>
        /// Controls of the selected workflow.
        /// </summary>
        public class DataTable2DataTable : DataTable
        {
            public DataTable2DataTable() : base("DataTable2")
            {
                // This table has no primary key, so two controls with the same ItemName can both
                // be added.
                Columns.Add("ItemName", typeof(string));
                Columns.Add("IndexItemCategory", typeof(int));
                Columns.Add("InstructionMessage", typeof(string));
                Columns.Add("Property", typeof(int));
            }

            public DataTable2Row AddDataTable2Row(string ItemName, int IndexItemCategory, string InstructionMessage, int Property)
            {
                // The values go in by position: ItemName, IndexItemCategory, InstructionMessage,
                // Property.
                return (DataTable2Row)Rows.Add(ItemName, IndexItemCategory, InstructionMessage, Property);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable2Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DataTable2Row);
            }
        }

        /// <summary>
        /// Items of the selected list control.
        /// </summary>
        public class DataTable3DataTable : DataTable
        {
            public DataTable3DataTable() : base("DataTable3")
            {
                Columns.Add("Item", typeof(string));
            }

            /// <summary>
            /// Counts the item rows; an empty table gives 0.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public DataTable3Row AddDataTable3Row(string Item)
            {
                return (DataTable3Row)Rows.Add(Item);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable3Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DataTable3Row);
            }
        }

        /// <summary>
        /// Has no typed accessors; workflow values are read through the indexer by column name.
        /// </summary>
        public class DataTable1Row : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's NewRowFromBuilder.
            /// </summary>
            internal DataTable1Row(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class DataTable2Row : DataRow
        {
            internal DataTable2Row(DataRowBuilder builder) : base(builder)
            {
            }

            public string ItemName
            {
                // A null ItemName is stored as DBNull, and this cast then throws
                // InvalidCastException.
                get { return (string)this["ItemName"]; }
            }
        }

        public class DataTable3Row : DataRow
        {
            internal DataTable3Row(DataRowBuilder builder) : base(builder)
            {
            }

            public string Item
            {
                // As with ItemName, a row added with a null Item makes this cast throw
                // InvalidCastException.
                get { return (string)this["Item"]; }
            }
        }
    }
}
