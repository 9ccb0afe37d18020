namespace Teigha.DatabaseServices
{
}
