#!/bin/bash
# NKP01 の起動スクリプト: ./run.sh で起動、./run.sh test でビルドとテスト
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

# 既定のプリンタが無ければ、CUPS に空のキューを作って既定にする
if ! lpstat -d 2>/dev/null | grep -q ':'; then
    pgrep -x cupsd >/dev/null || cupsd
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.2; done
    lpadmin -p NKP01 -E -v file:///dev/null
    lpadmin -d NKP01
fi

# 画面が無ければ Xvfb の中で動かす
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 1024x768x24" "$0" "$@"
fi

if [ "$1" = "test" ]; then
    exec dotnet test tests/NKP01.Tests.csproj
fi

dotnet build NKP01.csproj -v q -nologo
# 二重起動チェックがプロセス名で他のインスタンスを見つけられるよう、Mono を NKP01 の名前で動かす
cd bin/Debug/net48
cp -u "$(readlink -f "$(command -v mono)")" NKP01
exec ./NKP01 NKP01.exe
