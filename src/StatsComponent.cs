/*
 * Step dispatcher, min and max values, an enabled check and a TranslationCurve.
 */
using Svelto.ECS;

interface StatsComponent
{
    DispatchOnSet<int> GetStepDispatcher();

    float GetMinValue();

    float GetMaxValue();

    bool IsEnabled();

    TranslationCurve GetTranslationCurve();
}
