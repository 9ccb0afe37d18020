using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Represents Transaction object that control access to database in Teigha.NET run-time environment (Teigha.NET native object - AcTransaction).
    /// </summary>
    [Wrapper("OdTransaction")]
    public class Transaction : RXObject
    {
        #region Internals

        internal unsafe OdTransaction* GetImpObj() { return (OdTransaction*)UnmanagedObject.ToPointer(); }

        #endregion Internals

        #region Public methods

        /// <summary>
        /// Base transaction doesn't control db.
        /// </summary>
        public virtual void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            // Does nothing, so the object is not tracked or committed by this transaction.
            return;
        }

        /// <summary>
        /// Base transaction doesn't maintain all objects.
        /// </summary>
        public DBObjectCollection GetAllObjects()
        {
            // Always returns null here. Callers must handle null before iterating.
            return null;
        }

        /// <summary>
        /// Base transaction just copies OpenMode call.
        /// </summary>
        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            // Opens directly through the ObjectId, so nothing is recorded by the transaction.
            return id.GetObject(mode, openErased, forceOpenOnLockedLayer);
        }

        /// <summary>
        /// Base transaction just copies OpenMode call.
        /// </summary>
        public virtual DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            // Shorter overloads pass false for whichever of openErased and forceOpenOnLockedLayer
            // they omit.
            return id.GetObject(mode, openErased, false);
        }

        /// <summary>
        /// Base transaction just copies OpenMode call.
        /// </summary>
        public virtual DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return id.GetObject(mode, false, false);
        }

        #endregion
    }
}
#pragma warning restore 1591
