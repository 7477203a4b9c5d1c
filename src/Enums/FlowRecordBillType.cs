/*
 * Kinds of bill a checker can belong to; numbering starts at 1, so the default 0 matches no named
 * member.
 */
namespace Zalvotia.Ics.EasyFlow.Enums;

public enum FlowRecordBillType
{
    PurchaseOrder = 1,
    SalesOrder = 2
}
