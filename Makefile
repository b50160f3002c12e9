export LD_LIBRARY_PATH := $(CURDIR)/stubs
STUBS := stubs/config.dll stubs/advapi32.dll

stubs/%.dll: stubs/%.c
	cc -shared -fPIC -o $@ $<

test: $(STUBS)
	cd tests && dotnet run Tests.cs

example: $(STUBS)
	cd example && dotnet run Example.cs $(DEVICE)

.PHONY: test example
