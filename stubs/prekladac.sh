#!/bin/sh
# Zástupný překladač AVV (stand-in): skutečný překladač je DOS program nástrojů zařízení AVV a zde není k dispozici.
# Volání jako Preklad.PrelozitDoBinaru:  prekladac.sh ZDROJ.pop NAZEV   (NAZEV je cesta nebo jméno binárky bez .bin)
# Zapíše NAZEV.lst (výpis zdroje s čísly řádků) a NAZEV.bin (obsah zdroje beze změny, formát AVV zde není znám).
# Pokud zdroj neexistuje, nezapíše nic a skončí s chybou.
[ $# -eq 2 ] && [ -f "$1" ] || { echo "prekladac: zdroj '$1' nenalezen" >&2; exit 1; }
awk '{ printf "%5d  %s\n", NR, $0 }' "$1" > "$2.lst" && cp "$1" "$2.bin"
