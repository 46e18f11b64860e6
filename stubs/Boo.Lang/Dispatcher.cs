// Replacement for the Boo runtime's dispatcher type (Boo.Lang.Runtime.DynamicDispatching): a bound
// late call, which RuntimeServices caches per operator and operand types.
namespace Boo.Lang.Runtime.DynamicDispatching
{
	public delegate object Dispatcher(object target, object[] args);
}
