/*
 * Behaves exactly as TranslateInsertAllActor, under a separate command class.
 */
namespace Hsl.Actor.Translate
{
    class TranslateWSAllApplyOverwriteActor : TranslateInsertAllActor { }
}
