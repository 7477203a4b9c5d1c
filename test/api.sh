#!/bin/bash
# Starts the back end and calls each endpoint as a client would.
dotnet build src -o out -v q || exit 1
dotnet out/Zalvotia.Ics.EasyFlow.dll --urls http://127.0.0.1:5199 >/dev/null & trap "kill $!" EXIT
user=00000000-0000-0000-0000-00000000000a bill=${user/a/b} auth="Authorization: Bearer $user"
call() { curl -s 127.0.0.1:5199/api/ics/easy-flow/records/"$@" -H Content-Type:application/json; }
check() { [[ $(call "${@:2}") == *$1* ]] && ((++passed)) || { ((++failed)); echo "FAIL $*"; }; }
until call my-checker || ! kill -0 $!; do sleep 1; done
id=$(call record-checker -d '{"billType":1,"billId":"'$bill'","checkerId":"'$user'"}' | cut -c8-43)
call record-checker -d '{"billType":2,"checkerId":"'$bill'"}'
check $user record-checker/$id
check '"totalCount":1,"items":[]' "record-checker?checkerId=$bill&maxResultCount=0"
check $id record-checker/bill-list/$bill
check '"billId":null' record-checker/default-list/SalesOrder
check $id my-checker -H "$auth"
check $id my-checker/$id -H "$auth"
check 404 my-checker/$id -w %{http_code}
check '"isPassed":true' my-checker/$id -d '{"isPassed":true}' -H "$auth"
check '"remark":"no"' record-checker/$id -X PUT -d '{"remark":"no"}'
call record-checker/$id -X DELETE
check 404 record-checker/$id -w %{http_code}
echo; echo "${passed:-0} passed, ${failed:-0} failed"; ((!failed))
