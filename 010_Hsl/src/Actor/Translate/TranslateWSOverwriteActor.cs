/*
 * Behaves exactly as TranslateInsertActor, under a separate command class.
 */
namespace Hsl.Actor.Translate
{
    class TranslateWSOverwriteActor : TranslateInsertActor { }
}
