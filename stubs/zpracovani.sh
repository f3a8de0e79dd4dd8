#!/usr/bin/env bash
# Zástupce automatického zpracování obrázků: skutečný program je mimo tento kód a tady není k dispozici.
# Nic neměří: každé zvíře z data/ (kromě duplicates) přesune do data/ToCheck/, zapíše je do
# data/ToCheck/results_faulted.csv k ruční kontrole a data/results.csv nechá jen s hlavičkou.
# Použití: stubs/zpracovani.sh <pracovní adresář>, např. stubs/zpracovani.sh "$HOME/Quavito"
set -eu
shopt -s nullglob
data="$1/data"
hlavicka='id;vaha;spek1;spek2;sval;lm;trznice;adresar'
mkdir -p "$data/ToCheck"
echo "$hlavicka" > "$data/ToCheck/results_faulted.csv"
for adresar in "$data"/*/; do
    jmeno=$(basename "$adresar")
    case "$jmeno" in ToCheck|duplicates) continue ;; esac
    cislo=${jmeno%%-*}
    mv "$adresar" "$data/ToCheck/$jmeno"
    echo "${cislo:0:${#cislo}-8};0;0;0;0;;0;data\\ToCheck\\$jmeno" >> "$data/ToCheck/results_faulted.csv"
done
echo "$hlavicka" > "$data/results.csv"
