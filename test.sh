#!/bin/bash
# Serves a copy of src/BACKEND with the test pages of tests/ added (through run.sh, on PORT, default 8090),
# checks the example page and the controls' error paths, and draws the charts in headless Chromium.
cd "$(dirname "$0")"
command -v chromium >/dev/null || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y chromium; }
PORT=${PORT:-8090}
URL=http://127.0.0.1:$PORT
T=$(mktemp -d)
cp -r src/BACKEND "$T/site"
cp tests/*.aspx "$T/site/"
SITE="$T/site" PORT=$PORT ./run.sh > "$T/run.log" 2>&1 &
SERVER=$!
for i in $(seq 300); do
    curl -sf -o /dev/null "$URL/Default.aspx" && break
    kill -0 $SERVER 2>/dev/null || break
    sleep 2
done

dom() {
    chromium --headless --no-sandbox --disable-gpu --disable-background-networking --user-data-dir="$(mktemp -d -p "$T")" \
        --virtual-time-budget=3000 --dump-dom "$1" 2>/dev/null
}
has() { # text, then the strings it must hold
    local s
    for s in "${@:2}"; do [[ $1 == *"$s"* ]] || { echo "missing: $s"; return 1; }; done
}
example=$(curl -s "$URL/Default.aspx")
bad=$(curl -s "$URL/BadInput.aspx")
frame() { # the example page's iframe src on $1
    grep -o "src=\"[^\"]*$1[^\"]*\"" <<< "$example" | sed 's/^src="//; s/"$//; s/&amp;/\&/g'
}

test_line_chart() {
    local src=$(frame line.aspx)
    has "$src" "pointervalue=60%2c75%2c90%2c100%3b70%2c80%2c85%2c95&maxvalue=100" &&
    has "$(dom "$URL/$src")" 'flotr-legend-label">2025年<' 'flotr-legend-label">2026年<' \
        'flotr-grid-label-x">服務<' 'flotr-grid-label-x">品質<' 'flotr-grid-label-x">價格<' 'flotr-grid-label-x">速度<'
}
test_pie_chart() {
    has "$(dom "$URL/$(frame pie.aspx)")" 'flotr-legend-label">北部<' 'flotr-legend-label">中部<' 'flotr-legend-label">南部<' \
        'flotr-grid-label">45.00%<' 'flotr-grid-label">30.00%<' 'flotr-grid-label">25.00%<'
}
test_line_errors() {
    has "$bad" '"lineName_spanErr">第2個指標名稱不得為空<br/></span>' '"lineNumber_spanErr">第1組第2個值須為數值<br/></span>' \
        '"lineCount_spanErr">值組名稱數量與值組群組數量不合<br/></span>' && [[ $bad != *_lineFrame* ]]
}
test_pie_errors() {
    has "$bad" '"pieName_spanErr">第2個指標名稱不得為空<br/></span>' '"pieValue_spanErr">第2個值不得為空<br/></span>' &&
        [[ $bad != *_pieFrame* ]]
}
test_null_msg() {
    has "$bad" '"lineNull_spanErr"><br/>查無資料<br/><br/></span>' '"pieNull_spanErr"><br/>查無資料<br/><br/></span>'
}

pass=0 fail=0
for t in test_line_chart test_pie_chart test_line_errors test_pie_errors test_null_msg; do
    if $t; then pass=$((pass + 1)); echo "ok $t"; else fail=$((fail + 1)); echo "FAILED $t"; fi
done
[ $fail = 0 ] || tail -20 "$T/run.log"
kill $SERVER
wait $SERVER 2>/dev/null
rm -rf "$T"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
