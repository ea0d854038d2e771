#!/usr/bin/env bash
# Builds, then runs the programs as a user does and checks what they print or answer.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
t=$(mktemp -d) pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: '$2'"; fi; }
run() { timeout 60 mono "$1/bin/Debug/net48/$1.exe"; }
# Starts a host with its input held open on a fifo and reads its first line into $first.
start() {
  mkfifo "$t/$1"; run "$1" < "$t/$1" > "$t/$1.out" 2>&1 & exec 3> "$t/$1"
  for i in {1..300}; do [ -s "$t/$1.out" ] && break; sleep 0.1; done; first=$(head -n 1 "$t/$1.out")
}
# Stops the host with a line of input and waits for it to end.
stop() { echo >&3; for i in {1..100}; do kill -0 $! 2>/dev/null || break; sleep 0.1; done; exec 3>&-; }
soap() {
  curl -s -m 10 -H 'Content-Type: text/xml' -H 'SOAPAction: "http://tempuri.org/IHelloWorld/Getstring"' -d \
    "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><Getstring xmlns='http://tempuri.org/'>$1</Getstring></s:Body></s:Envelope>" \
    http://localhost:7777/obvetra/HelloWorld | grep -o '<GetstringResult>[^<]*' | cut -c18-
}

start 001_ObvetraServiceConsoleHost
check "001 start" "$first" "[Server] Begins to listen request on http://localhost:7777/obvetra/HelloWorld"
check "Getstring" "$(soap '<InStr>abc</InStr>')" "You Input String is:abc"
check "Getstring null" "$(soap '')" "You Input String is:"
stop
check "001 stop" "$(curl -s -m 10 http://localhost:7777/obvetra/HelloWorld; echo $?)" 7

start 004_ObvetraServiceConsoleHost
check "004 start" "$first" "Calculator Service has begun to listen ... ... on http://localhost:7788/obvetra/Calculator"
check "wsdl" "$(curl -s -m 10 'http://localhost:7788/obvetra/Calculator?wsdl' | grep -c 'portType name="IDuplexCalculator"')" 1
check "Add" "$(run 003_ObvetraClient < /dev/null | sed -n 2p)" "x + y = 171 (x = 85 , y = 86)"
stop
check "client error" "$(run 003_ObvetraClient < /dev/null | sed -n 2p | cut -c1-8)" "[Error] "

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
