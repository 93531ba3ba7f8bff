namespace Melviren.Fluent
{
}
