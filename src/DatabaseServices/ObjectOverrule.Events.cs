namespace Teigha.DatabaseServices
{
  public abstract partial class ObjectOverrule
  {
    public abstract void Open(DBObject dbObject, OpenMode mode);
    public abstract void Close(DBObject dbObject);
    public abstract void Erase(DBObject dbObject, bool erasing);
  }
}
