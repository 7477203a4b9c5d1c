/*
 * Immutable records for checker data and service inputs. A null BillId marks a default checker for
 * a bill type. IsPassed and Remark stay null from creation until an update sets them.
 */
using Zalvotia.Ics.EasyFlow.Enums;

namespace Zalvotia.Ics.EasyFlow.Records.Dtos;

public record FlowRecordCheckerDto(Guid Id, FlowRecordBillType BillType, Guid? BillId, Guid CheckerId, bool? IsPassed = null, string Remark = null);

public record CreateFlowRecordCheckerDto(FlowRecordBillType BillType, Guid? BillId, Guid CheckerId);

public record UpdateFlowRecordCheckerDto(bool? IsPassed, string Remark);

public record FlowRecordCheckerGetListInput(Guid? CheckerId, int SkipCount = 0, int MaxResultCount = 10);
