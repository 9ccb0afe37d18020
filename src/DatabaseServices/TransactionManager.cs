using System;

using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// RX object, which, just as Transaction, enables you to interact safely with a database, ensuring that all the rules 
    /// governing database consistency are obeyed. However, it also allows external objects (defined by ObjectARX Library)
    /// to become resident in a database.You must use these objects to keep track of any resident external objects. 
    /// </summary>
    [Wrapper("OdDbTransactionManager")]
    public class TransactionManager : RXObject
    {
        #region Internals
        internal unsafe OdDbTransactionManager* GetImpObj() { return (OdDbTransactionManager*)UnmanagedObject.ToPointer(); }

        /// <summary>
        /// Only this assembly or derived classes can wrap an unmanaged pointer as a manager.
        /// </summary>
        protected internal TransactionManager(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
        #endregion

        #region Public methods
        /// <summary>
        /// Does nothing in this class. Derived managers may override it.
        /// </summary>
        public virtual void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            return;
        }
        public virtual DBObjectCollection GetAllObjects()
        {
            // Always returns null in this class. Callers must check before iterating.
            return null;
        }

        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            // Opens straight through the ObjectId, and the manager records nothing.
            return id.GetObject(mode, openErased, forceOpenOnLockedLayer);
        }

        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            return id.GetObject(mode, openErased, false);
        }

        public virtual DBObject GetObject(ObjectId id, OpenMode mode)
        {
            // Passes false for both openErased and forceOpenOnLockedLayer.
            return id.GetObject(mode, false, false);
        }

        public virtual void QueueForGraphicsFlush()  
        {
            return;
        }

        public virtual OpenCloseTransaction StartOpenCloseTransaction()  
        {
            // Always returns null in this class, so callers must check before using the result.
            return null;
        }
        #endregion
    }
    /// <summary>
    /// Has no members. Its protected internal constructor limits creation to this assembly and
    /// subclasses.
    /// </summary>
    public class OpenCloseTransaction
    {
        protected internal OpenCloseTransaction() { }
    }
}
#pragma warning restore 1591
