/*
 * Declares six void-returning delegate types. Invoking a delegate field that has no subscribers
 * throws, so callers must test it for null first.
 */
namespace TinyWar
{
    public delegate void OnAttackBeginDelegate(AttackEventArgs args);
    public delegate void OnDieDelegate();
    public delegate void OnFaceChangedDelegate(Direction args);
    public delegate void OnHPChangedDelegate(float hp);
    public delegate void OnMoveDelegate(MoveEventArgs args);
    public delegate void OnStandByDelegate();
}
