#!/usr/bin/env bash
# Starts the till under Xvfb with what it needs from stubs/: the cloud back-office stand-in
# (127.0.0.1:18080, the port conf/Settings.xml names), a local mosquitto (127.0.0.1:1883, the
# account the stand-in's store hands out), the stand-in receipt printer (127.0.0.1:9100) and CUPS.
# In the Xvfb display a window manager (Debian's openbox, with conf/openbox.xml) maximises, activates
# and hands back focus as the forms expect.
# Run it after the README's build command. Stops the helpers when the till exits.
set -eu
cd "$(dirname "$0")"
root=$PWD
out=$root/004_belbebex/bin/Debug
run=$root/run
mkdir -p "$run"
[ -f "$run/cloud-store.json" ] || cp stubs/CloudStandIn/cloud-store.example.json "$run/cloud-store.json"
printf 'listener 1883 127.0.0.1\nallow_anonymous true\n' > "$run/mosquitto.conf"
mosquitto -c "$run/mosquitto.conf" > "$run/mosquitto.log" 2>&1 & pids=$!
mono stubs/CloudStandIn/bin/Debug/CloudStandIn.exe "$run/cloud-store.json" 18080 > "$run/cloud.log" 2>&1 & pids="$pids $!"
mono stubs/PrinterStandIn/bin/Debug/PrinterStandIn.exe "$run/printer-standin.prn" 9100 > "$run/printer.log" 2>&1 & pids="$pids $!"
trap 'kill $pids 2>/dev/null || true' EXIT
# CUPS with its PDF printer (cups-pdf) stands in for an installed printer: cupsd is started unless one
# runs, and the queue PDF is added where missing. The PDFs land in ~/PDF.
if ! lpstat -r 2>/dev/null | grep -qx "scheduler is running"; then
  /usr/sbin/cupsd -f > "$run/cupsd.log" 2>&1 & pids="$pids $!"
  for i in $(seq 20); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.5; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
# The scale stand-in (stubs/Devices/DingJianPBX.cs) weighs what is written to run/scale-weight (kilograms).
export BELBEBEX_SCALE_FILE=$run/scale-weight
# The till's texts are Chinese and it shows money in the current culture (¥ under zh-CN): Mono takes the
# culture from LC_ALL or LANG, and its text encoding from the C library, which falls back to ASCII where the
# locale is missing, so zh_CN.UTF-8 is made from Debian's locales where missing.
locale -a | grep -qx zh_CN.utf8 || localedef -i zh_CN -f UTF-8 zh_CN.UTF-8
export LC_ALL=zh_CN.UTF-8
cd "$out"
export run
# 1920x1080: the largest forms (会员 充值, the 订单 toolbar) need more than 1280x800.
MONO_IOMAP=all xvfb-run -a -s '-screen 0 1920x1080x24' sh -c 'openbox --config-file conf/openbox.xml > "$run/openbox.log" 2>&1 & exec mono belbebex-app-wpos.exe "$@"' start-till "$@"
