#!/bin/bash
# The printer of the printed document formats (Impresion): Debian's cups-pdf behind a CUPS queue named
# PDF, which writes each job as a PDF into ~/PDF (/root/PDF for root). Starts CUPS when it is not
# running and adds the queue when it is missing; .ci/run installs cups, printer-driver-cups-pdf and
# poppler-utils (pdftotext, with which the tests read the printed lines back).
set -eo pipefail
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    /usr/sbin/cupsd
    for i in $(seq 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
# Text files (imprimir.bat) go through pdftops: rendered with pdftocairo they keep fonts whose text pdftotext reads.
lpadmin -p PDF -o pdftops-renderer-default=pdftocairo
