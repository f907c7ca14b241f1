#!/bin/sh
# imprimir.bat, which the point of sale starts beside itself with the name of the text file that
# GENERAR_IMPRESION_POS* wrote into the print folder (parameter RIMP, /tmp/rallator/): sends the file to
# the printer PDF and removes it, so that the same document can be written and printed again.
lp -d PDF "/tmp/rallator/$1" && rm -f "/tmp/rallator/$1"
