using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public sealed class ObjectEventArgs : EventArgs
  {
    private DBObject m_dbobject;
    internal ObjectEventArgs(DBObject dbobject)
    {
      m_dbobject = dbobject;
    }
    /// <summary>
    /// The object associated with the event
    /// </summary>
    public DBObject DBObject { get { return m_dbobject; } }
  }
  public sealed class ObjectErasedEventArgs : EventArgs
  {
    private DBObject m_dbobject;
    private bool m_erased;
    internal ObjectErasedEventArgs(DBObject dbobject, bool erased)
    {
      m_dbobject = dbobject;
      m_erased = erased;
    }
    /// <summary>
    /// The object associated with the event
    /// </summary>
    public DBObject DBObject { get { return m_dbobject; } }

    /// <summary>
    /// The disposition state of the object
    /// </summary>
    public bool Erased { get { return m_erased; } }
  }
  public sealed class ObjectClosedEventArgs : EventArgs
  {
    private ObjectId m_id;
    internal ObjectClosedEventArgs(ObjectId id)
    {
      m_id = id;
    }
    /// <summary>
    /// The ID of the object that was closed
    /// </summary>
    public ObjectId Id { get { return m_id; } }
  }
  public sealed class DatabaseIOEventArgs : EventArgs
  {
    private String m_filename;
    internal DatabaseIOEventArgs(String filename)
    {
      m_filename = filename;
    }

    /// <summary>
    /// The name of the file being read or saved
    /// </summary>
    public String FileName { get { return m_filename; } }
  }
  public sealed class BeginInsertEventArgs : EventArgs
  {
    private Database m_from;
    internal BeginInsertEventArgs(Database from)
    {
      m_from = from;
    }
    /// <summary>
    /// Database being inserted from
    /// </summary>
    public Database From { get { return m_from; } }
  }
  public sealed class BeginWblockEntireDatabaseEventArgs : EventArgs
  {
    private Database m_from;
    internal BeginWblockEntireDatabaseEventArgs(Database from)
    {
      m_from = from;
    }
    /// <summary>
    /// Database being wblocked from
    /// </summary>
    public Database From { get { return m_from; } }
  }
  public sealed class BeginWblockObjectsEventArgs : EventArgs
  {
    private Database m_from;
    private IdMapping m_idmapping;
    internal BeginWblockObjectsEventArgs(Database from, IdMapping idmapping)
    {
      m_from = from;
      m_idmapping = idmapping;
    }
    /// <summary>
    /// Database being wblocked from
    /// </summary>
    public Database From { get { return m_from; } }
    /// <summary>
    /// Associated IdMapping object
    /// </summary>
    public IdMapping IdMapping { get { return m_idmapping; } }
  }
  public sealed class BeginWblockSelectedObjectsEventArgs : EventArgs
  {
    private Database m_from;
    private Point3d m_insertionpoint;
    internal BeginWblockSelectedObjectsEventArgs(Database from, Point3d insertionpoint)
    {
      m_from = from;
      m_insertionpoint = insertionpoint;
    }

    /// <summary>
    /// Database being wblocked from
    /// </summary>
    public Database From { get { return m_from; } }
    /// <summary>
    /// Insertion point for the wblocked objects
    /// </summary>
    public Point3d InsertionPoint { get { return m_insertionpoint; } }
  }
  public sealed class BeginWblockBlockEventArgs : EventArgs
  {
    private ObjectId m_blockid;
    private Database m_from;
    internal BeginWblockBlockEventArgs(Database from, ObjectId blockid)
    {
      m_from = from;
      m_blockid = blockid;
    }
    /// <summary>
    /// The object ID of the BlockTableRecord whose contents are being wblocked out
    /// </summary>
    public ObjectId BlockId { get { return m_blockid; } }
    /// <summary>
    /// Database being wblocked from
    /// </summary>
    public Database From { get { return m_from; } }
  }

  public sealed class WblockNoticeEventArgs : EventArgs
  {
    private Database m_to;
    internal WblockNoticeEventArgs(Database to)
    {
      m_to = to;
    }
    /// <summary>
    /// The Database being wblocked to
    /// </summary>
    public Database To { get { return m_to; } }
  }
  public sealed class IdMappingEventArgs : EventArgs
  {
    private IdMapping m_idmapping;
    internal IdMappingEventArgs(IdMapping idmapping)
    {
      m_idmapping = idmapping;
    }
    /// <summary>
    /// The IdMapping object associated with the event
    /// </summary>
    public IdMapping IdMapping { get { return m_idmapping; } }
  }
  public sealed class XrefBeginOperationEventArgs : EventArgs
  {
    private String m_filename;
    private Database m_from;
    internal XrefBeginOperationEventArgs(Database from, String filename)
    {
      m_from = from;
      m_filename = filename;
    }
    /// <summary>
    /// The external Xref FileName
    /// </summary>
    public String FileName { get { return m_filename; } }
    /// <summary>
    /// The source Database for the event
    /// </summary>
    public Database From { get { return m_from; } }
  }
  public sealed class XrefRedirectedEventArgs : EventArgs
  {
    private ObjectId m_newid;
    private ObjectId m_oldid;
    internal XrefRedirectedEventArgs(ObjectId newid, ObjectId oldid)
    {
      m_newid = newid;
      m_oldid = oldid;
    }
    /// <summary>
    /// The redirected BlockTableRecord
    /// </summary>
    public ObjectId NewId { get { return m_newid; } }
    /// <summary>
    /// The original BlockTableRecord
    /// </summary>
    public ObjectId OldId { get { return m_oldid; } }
  }
  public sealed class XrefComandeeredEventArgs : EventArgs
  {
    private Database m_from;
    private ObjectId m_id;
    internal XrefComandeeredEventArgs(Database from, ObjectId id)
    {
      m_from = from;
      m_id = id;
    }
    /// <summary>
    /// Source Database
    /// </summary>
    public Database From { get { return m_from; } }
    /// <summary>
    /// ID of the BlockTableRecord being comandeered
    /// </summary>
    public ObjectId Id { get { return m_id; } }
  }
}
