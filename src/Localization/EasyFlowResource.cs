/*
 * An empty type with no members; it is used only as a type.
 */
namespace Zalvotia.Ics.EasyFlow.Localization;

public class EasyFlowResource
{
}
