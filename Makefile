M=mcs -r:System.Drawing -r:System.Runtime.Remoting
all: bin/Paper.dll bin/NetDrawServer.exe bin/Client.exe bin/Tests.exe
	cp src/*.config example/*.config bin
bin/Paper.dll: src/Paper.cs
	mkdir -p bin
	$M -t:library -out:$@ $<
bin/NetDrawServer.exe: src/NetDrawServer.cs
bin/Client.exe: example/src/Client.cs
bin/Tests.exe: tests/src/Tests.cs
bin/%.exe: bin/Paper.dll
	$M -r:$< -out:$@ $(filter %.cs,$^)
test: all
	cd bin && mono Tests.exe
