/*
 * Holds a table of contacts, one ContactRow per row with a contact name, a URI and a third string
 * column, plus five entity objects that travel with the table. Rows are created as ContactRow
 * through the overridden row-factory hooks, so every cast back from DataRow holds. When
 * serialized, the table writes a row count, one TaskDataRowProxy per row and each entity under a
 * fixed key. The protected constructor first builds the empty table through the default
 * constructor, then reads the rows and entities back under those same keys.
 */
using System;
using System.Data;
using System.CodeDom.Compiler;
using System.Collections;
using Voice2Phone.Library.Helpers;
using System.Resources;
using System.Runtime.Serialization;
using AutoDialerOperator.Data.Entities;
using System.Data.SqlTypes;
using System.Collections.Generic;

namespace AutoDialerOperator.Data
{
    /// <summary>
    /// The entities are created with the table and reached only through getter methods, not stored
    /// in rows.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TaskData : DataTable, System.Collections.IEnumerable, IEnumerable<ContactRow>, ISerializable
    {

        private readonly LoggingEntity _loggingEntity;

        private readonly DoNotCallEntity _doNotCallEntity;

        private readonly CallMediaEntity _callMediaEntity;

        private readonly CommonEntity _commonEntity;

        private readonly TaskEntity _taskEntity;

        private readonly DataColumn columnContactName;

        private readonly DataColumn columnUri;

        private readonly DataColumn columnProperty;

        public TaskData()
        {
            this.columnContactName = new DataColumn("ContactName", typeof(string));

            this.columnUri = new DataColumn("Uri", typeof(string));

            this.columnProperty = new DataColumn("Property", typeof(string));

            this._taskEntity = new TaskEntity();

            this._loggingEntity = new LoggingEntity();

            this._doNotCallEntity = new DoNotCallEntity();

            this._callMediaEntity = new CallMediaEntity();

            this._commonEntity = new CommonEntity();

            // The columns are added between BeginInit and EndInit, and the fields keep the same
            // three DataColumn objects, so the column getters return the columns the table really
            // uses.
            this.BeginInit();
            // An empty culture name gives the invariant culture, so string comparison and sorting
            // in the table do not depend on the machine's regional settings.
            this.Locale = new System.Globalization.CultureInfo("");
            this.Columns.AddRange(new DataColumn[] {
            this.ContactNameColumn(),
            this.UriColumn(),
            this.DispositionColumn()});
            this.EndInit();
        }

        /// <summary>
        /// Chains to the default constructor first so the columns exist before any row is rebuilt;
        /// the readonly column fields are then reassigned from the table by name.
        /// </summary>
        protected TaskData(SerializationInfo info, StreamingContext context)
            : this()
        {
            this.columnContactName = base.Columns["ContactName"];

            this.columnUri = base.Columns["Uri"];

            this.columnProperty = base.Columns["Property"];

            // Deserialize rows
            int count = info.GetInt32("ItemsCount");
            // Reads keys ch_0 up to ItemsCount minus one, the numbering GetObjectData writes; null
            // proxies and null rows are skipped rather than added.
            for (int i = 0; i < count; i++)
            {
                var item = (TaskDataRowProxy)info.GetValue("ch_" + i.ToString(), typeof(TaskDataRowProxy));
                if (item != null)
                {
                    ContactRow row = item.CreateTaskRow(this);
                    if (row != null)
                        this.Rows.Add(row);
                }
            }

            // The task entity is stored under the key _xmlBuilder, and every entity key here must
            // match the one used in GetObjectData.
            this._taskEntity = SessionManager.Get<TaskEntity>(info, "_xmlBuilder", new TaskEntity());

            // Deserialize Entities
            this._loggingEntity = SessionManager.Get<LoggingEntity>(info, "_loggingEntity", new LoggingEntity());
            this._doNotCallEntity = SessionManager.Get<DoNotCallEntity>(info, "_doNotCallEntity", new DoNotCallEntity());
            this._callMediaEntity = SessionManager.Get<CallMediaEntity>(info, "_callMediaEntity", new CallMediaEntity());
            this._commonEntity = SessionManager.Get<CommonEntity>(info, "_commonEntity", new CommonEntity());
        }

        /// <summary>
        /// The cast succeeds because NewRowFromBuilder builds ContactRow objects; the returned row
        /// is detached until the caller adds it to Rows.
        /// </summary>
        public ContactRow NewTaskRow()
        {
            return ((ContactRow)(this.NewRow()));
        }

        public DataColumn ContactNameColumn()
        {
            return this.columnContactName;
        }

        public DataColumn UriColumn()
        {
            return this.columnUri;
        }

        public DataColumn DispositionColumn()
        {
            return this.columnProperty;
        }

        public int RowCount()
        {
            return this.Rows.Count;
        }

        public ContactRow GetTaskRow(int index)
        {
            return ((ContactRow)(this.Rows[index]));
        }


        public TaskEntity GetTaskEntity()
        {
            return this._taskEntity;
        }

        public LoggingEntity GetLoggingEntity()
        {
            return this._loggingEntity;
        }

        public DoNotCallEntity GetDoNotCallEntity()
        {
            return this._doNotCallEntity;
        }

        public CommonEntity GetCommonEntity()
        {
            return this._commonEntity;
        }

        public CallMediaEntity GetCallMediaEntity()
        {
            return this._callMediaEntity;
        }

        #region IEnumerable Members

        /// <summary>
        /// Yields each row lazily, in Rows order, cast to ContactRow; the cast relies on rows being
        /// built through NewRowFromBuilder.
        /// </summary>
        public IEnumerator<ContactRow> GetEnumerator()
        {
            foreach (DataRow row in this.Rows)
            {
                yield return (ContactRow)row;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Each row is written as a TaskDataRowProxy holding its contact name, URI and property.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // ItemsCount tells the reading constructor how many ch_ keys to try; i numbers the
            // written proxies from 0 without gaps.
            info.AddValue("ItemsCount", this.Rows.Count);
            int i = 0;

            foreach (ContactRow row in this)
            {
                if (row != null)
                {
                    info.AddValue("ch_" + i.ToString(), new TaskDataRowProxy(row));
                    i++;
                }
            }

            info.AddValue("_xmlBuilder", this.GetTaskEntity());

            // Serialize Entities
            info.AddValue("_commonEntity", this.GetCommonEntity());
            info.AddValue("_loggingEntity", this.GetLoggingEntity());
            info.AddValue("_doNotCallEntity", this.GetDoNotCallEntity());
            info.AddValue("_callMediaEntity", this.GetCallMediaEntity());
        }

        #endregion

        /// <summary>
        /// DataTable calls this for every new row, which is what makes NewRow and the casts in this
        /// class yield ContactRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ContactRow(builder);
        }

        protected override global::System.Type GetRowType()
        {
            return typeof(ContactRow);
        }

        /// <summary>
        /// Compares trimmed, lower-cased text, so " Sip:Bob@Host " matches a stored URI of
        /// "sip:bob@host"; rows with a null or empty URI are skipped, and the first match ends the
        /// scan.
        /// </summary>
        public bool ContainsUri(string name)
        {
            Guard.ArgumentNotNullOrWhiteString(name, "name");
            string s = name.Trim().ToLower();
            foreach (ContactRow row in this)
            {
                if (!String.IsNullOrEmpty(row.GetUri())
                    && row.GetUri().Trim().ToLower() == s)
                {
                    return true;
                }
            }
            return false;
        }


    }

    /// <summary>
    /// Flat copy of one row's three values, written under fixed tag keys so a row can be serialized
    /// without the DataRow itself.
    /// </summary>
    [global::System.Serializable]
    internal sealed class TaskDataRowProxy : ISerializable
    {
        private const string tagContactName = "tagContactName";
        private const string tagUri = "tagUri";
        private const string tagProperty = "tagProperty";

        private string contactName;
        private string uri;
        private string property;

        public TaskDataRowProxy(ContactRow row)
        {
            Guard.ArgumentNotNull(row, "row");
            this.contactName = row.GetContactName();
            this.uri = row.GetUri();
            this.property = row.HeaderDisposition;
        }

        /// <summary>
        /// Reads the three tags that GetObjectData writes; SerializationInfo.GetString throws if a
        /// tag is missing.
        /// </summary>
        protected TaskDataRowProxy(SerializationInfo info, StreamingContext context)
        {
            Guard.ArgumentNotNull(info, "info");
            this.contactName = info.GetString(tagContactName);
            this.uri = info.GetString(tagUri);
            this.property = info.GetString(tagProperty);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Guard.ArgumentNotNull(info, "info");
            info.AddValue(tagContactName, contactName);
            info.AddValue(tagUri, uri);
            info.AddValue(tagProperty, property);
        }

        /// <summary>
        /// Creates a row on the given table and fills it, but does not add it; the caller decides
        /// whether it joins Rows.
        /// </summary>
        public ContactRow CreateTaskRow(TaskData taskData)
        {
            Guard.ArgumentNotNull(taskData, "taskData");
            ContactRow row = (ContactRow)taskData.NewRow();
            row.SetContactName(contactName);
            row.SetUri(uri);
            row.HeaderDisposition = property;
            return row;
        }
    }
}
