#!/bin/bash
# Starts the back end and calls each endpoint as a client would.
dotnet build src -o out -v q || exit 1
dotnet out/Zalvotia.Ics.EasyFlow.dll --urls http://127.0.0.1:5199 >/dev/null & trap "kill $!" EXIT
U=00000000-0000-0000-0000-00000000000a B=${U/a/b} A="Authorization: Bearer $U"
c() { curl -s 127.0.0.1:5199/api/ics/easy-flow/records/"$@" -H Content-Type:application/json; }
t() { [[ $(c "${@:2}") == *$1* ]] && ((++p)) || { ((++f)); echo "FAIL $*"; }; }
until c my-checker || ! kill -0 $!; do sleep 1; done
id=$(c record-checker -d '{"billType":1,"billId":"'$B'","checkerId":"'$U'"}' | cut -c8-43)
c record-checker -d '{"billType":2,"checkerId":"'$B'"}'
t $U record-checker/$id
t '"totalCount":1,"items":[]' "record-checker?checkerId=$B&maxResultCount=0"
t $id record-checker/bill-list/$B
t '"billId":null' record-checker/default-list/SalesOrder
t $id my-checker -H "$A"
t $id my-checker/$id -H "$A"
t 404 my-checker/$id -w %{http_code}
t '"isPassed":true' my-checker/$id -d '{"isPassed":true}' -H "$A"
t '"remark":"no"' record-checker/$id -X PUT -d '{"remark":"no"}'
c record-checker/$id -X DELETE
t 404 record-checker/$id -w %{http_code}
echo; echo "${p:-0} passed, ${f:-0} failed"; ((!f))
