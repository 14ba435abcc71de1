// Prime31: some buttons import this plug-in's namespace and use nothing of it.
namespace Prime31
{
}
