using System.Runtime.InteropServices;
using Teigha.Runtime;
using System;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// This class implements an interface to work with different types of data that require some form
  /// of association between data and the objects in the drawing. Associations between the objects
  /// in a drawing and the data within a database can be established through the DataLinkManager interface.
  ///
  /// Before producing database objects and associating them with tables and columns, the database manager
  /// needs to register the database with AutoCAD. Once the database is registered with AutoCAD, the block
  /// attributes can be associated with the columns of a given table.
  /// </summary>
  [Wrapper("AcDbDataLinkManager")]
  public sealed class DataLinkManager
  : RXObject
  {
    internal DataLinkManager(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Adds a data link to the data links dictionary.
    /// </summary>
    /// <param name="dataLink">The data link to add.</param>
    /// <returns>The ObjectId of the added data link.</returns>
    public ObjectId AddDataLink(DataLink dataLink)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }

    /// <summary>
    /// Returns ObjectId of data link with specified name.
    /// </summary>
    /// <param name="name">The name of data link to get from data links dictionary.</param>
    /// <returns>
    /// The ObjectId of data link with specified name 
    /// or ObjectId.Null if a data link was not found.
    /// </returns>
    public ObjectId GetDataLink(string name)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }

    /// <summary>
    /// Returns the ObjectIdCollection containing the ObjectIds
    /// of the DataLinks contained in the Data Link Dictionary.
    /// </summary>
    /// <returns>The ObjectIdCollection of all data links.</returns>
    public ObjectIdCollection GetDataLink()
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }

    /// <summary>
    /// Removes a data link from the data link dictionary.
    /// </summary>
    /// <param name="name">The name of data link to remove.</param>
    /// <returns>The ObjectId of the removed data link.</returns>
    public ObjectId RemoveDataLink(string name)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }

    /// <summary>
    /// Removes a data link from the data link dictionary.
    /// </summary>
    /// <param name="idDataLink">The ObjectId of data link to remove.</param>
    public void RemoveDataLink(ObjectId idDataLink)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }

    /// <summary>
    /// Updates linked data link with external data.
    /// </summary>
    /// <param name="dataIds">A collection of data link ObjectIds.</param>
    /// <param name="direction">The synchronization direction.</param>
    /// <param name="option">Specifies the update flag.</param>
    public void Update(ObjectIdCollection dataIds, UpdateDirection direction, UpdateOption option)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }


    /// <summary>
    /// Updates linked data links with external data.
    /// </summary>
    /// <param name="direction">The synchronization direction.</param>
    /// <param name="option">Specifies the update flag.</param>
    public void Update(UpdateDirection direction, UpdateOption option)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
    }


    /// <summary>
    /// Returns the data links count.
    /// </summary>
    public int DataLinkCount
    {
      get
      {
        throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported class!");
      }
    }
  }
}
