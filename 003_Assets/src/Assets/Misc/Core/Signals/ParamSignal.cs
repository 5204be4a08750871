namespace Misc.Core.Signals
{
    // Untyped signal: its handlers are `void X(params object[] parameters)`.
    public class ParamSignal : Signal<object[]>
    {
        public new void Emit(params object[] parameters)
        {
            base.Emit(parameters);
        }
    }
}
