Rename_Printer.exe: src/Program.cs stubs/System.Management.cs
	mcs -sdk:4.8 -r:System.Windows.Forms -out:$@ $^

test: Rename_Printer.exe
	xvfb-run -a bash tests/run.sh

.PHONY: test
